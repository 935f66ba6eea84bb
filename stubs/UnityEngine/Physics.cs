// Stand-in for the game engine's physics and rendering parts: Rigidbody (velocity, drag and
// forces integrated each fixed step), Collider, Collision, Renderer, Material and Camera.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public float drag;
		public bool isKinematic;
		Vector3 force;

		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
		public void MovePosition(Vector3 pos) { transform.position = pos; }

		public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Force) force += f;
			else if (mode == ForceMode.Acceleration) force += f * mass;
			else if (mode == ForceMode.Impulse) velocity += f / mass;
			else velocity += f;
		}

		internal void integrate(float dt)
		{
			if (isKinematic) { force = Vector3.zero; return; }
			velocity += force / mass * dt;
			velocity = velocity * Mathf.Max(0, 1 - drag * dt);
			transform.position += velocity * dt;
			force = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Vector3 relativeVelocity;
	}

	public class Material
	{
		public Color color = Color.white;
		public string name = "Default";
		public Material() { }
		public Material(Material source) { color = source.color; name = source.name; }
	}

	public class Renderer : Component
	{
		Material shared = new Material();
		Material instance;
		public bool enabled = true;
		public Material sharedMaterial { get { return shared; } set { shared = value; instance = null; } }
		/// <summary>Reading it gives this renderer its own copy of the shared material.</summary>
		public Material material { get { return instance ?? (instance = new Material(shared)); } set { instance = value; } }
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return FindObjectOfType<Camera>(); } }
		/// <summary>No renderer here: a world point maps to the screen by its x and y.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
	}
}
