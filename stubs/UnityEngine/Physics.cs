// Stand-in for the game engine's physics and rendering parts: Rigidbody (velocity, drag and
// forces integrated each fixed step), Collider, Collision, Renderer, Material and Camera.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public float drag;
		Vector3 force;

		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

		public void AddForce(Vector3 f) { force += f; }

		internal void integrate(float dt)
		{
			velocity += force / mass * dt;
			velocity = velocity * Mathf.Max(0, 1 - drag * dt);
			transform.position += velocity * dt;
			force = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		Material instance;
		/// <summary>Reading it gives this renderer a material of its own.</summary>
		public Material material { get { return instance ?? (instance = new Material()); } }
	}

	public class Camera : Behaviour
	{
		/// <summary>No renderer here: a world point maps to the screen by its x and y.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
	}
}
