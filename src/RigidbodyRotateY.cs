/*
 * Spins a rigidbody about the Y axis at speed degrees per second, turning it through MoveRotation
 * in FixedUpdate so the motion goes through physics.
 */
using UnityEngine;

public class RigidbodyRotateY : MonoBehaviour
{
    private Rigidbody cachedRigidbody;
	
	public float speed = 100f;
    private Vector3 eulerAngleVelocity = new Vector3(0, 1f, 0);

    void Start()
    {
        cachedRigidbody = gameObject.GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime is the fixed step; at 0.02 s and speed 100, each step
        // turns 2 degrees.
        Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime * speed);
        cachedRigidbody.MoveRotation(cachedRigidbody.rotation * deltaRotation);
    }
}
