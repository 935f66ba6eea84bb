using UnityEngine;

public class RotateX : MonoBehaviour 
{
	public float speed = 1000f;
	
	// Update is called once per frame
	void Update () 
	{
		// Turns about negative X; at speed 1000 that is 1000 degrees per second.
		transform.Rotate(new Vector3(-1f, 0f, 0f) * Time.deltaTime * speed);
	}
}
