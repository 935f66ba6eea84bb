using UnityEngine;

public class RotateZ : MonoBehaviour 
{
	public float speed = 1000f;
	
	// Update is called once per frame
	void Update () 
	{
		// Turns about Z at speed degrees per second.
		transform.Rotate(new Vector3(0f, 0f, 1f) * Time.deltaTime * speed);
	}
}
