/*
 * Spins the transform about its local Y axis at speed degrees per second; ignoreTimeScale uses
 * unscaled time, so it keeps turning when Time.timeScale is 0.
 */
using UnityEngine;

public class RotateY : MonoBehaviour 
{
	public float speed = 1000f;
	
	private Vector3 rotateVector3 = new Vector3(0f, 1f, 0f);
	
	public bool ignoreTimeScale;
	
	// Update is called once per frame
	void Update () 
	{
		if(ignoreTimeScale) transform.Rotate(rotateVector3 * Time.unscaledDeltaTime * speed);
		else transform.Rotate(rotateVector3 * Time.deltaTime * speed);
	}
}
