using UnityEngine;

public class MoveUpAndDown : MonoBehaviour 
{
	public Transform moveUpPoint;
	public Transform moveDownPoint;
	
	public Vector3 moveVector;
	public float speed = 50f;
	
	public bool movingUp = true;
	
	// Use this for initialization
	void Start () 
	{
		// One unit per second upward; speed, the points and movingUp are not used in Update.
		moveVector = new Vector3(0f, 1f, 0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(moveVector * Time.deltaTime);		
	}
}
