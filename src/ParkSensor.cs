using UnityEngine;

/// <summary>
/// One sensor of a park spot; it collides while a car stands in its trigger.
/// </summary>
public class ParkSensor : MonoBehaviour {

	public enum Sensor { FRONT_LEFT, FRONT_RIGHT, BACK_LEFT, BACK_RIGHT }

	public Sensor sensor;

	public bool isColliding;

	private void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent<Car>() != null) isColliding = true;
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.GetComponent<Car>() != null) isColliding = false;
	}
}
