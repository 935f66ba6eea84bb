// The engine stand-in's host side: what the engine's player loop would do. The host (the example
// or a test) advances frames, sends trigger and collision messages, and unloads every object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();

		/// <summary>Runs one frame of the given length: Start for new scripts, FixedUpdate and
		/// physics (when time runs), Update, LateUpdate, then the destroys of this frame.</summary>
		public static void step(float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			foreach (Behaviour b in live()) if (!b.started) { b.started = true; b.call("Start"); }
			if (Time.deltaTime > 0)
			{
				foreach (Behaviour b in live()) b.call("FixedUpdate");
				foreach (Rigidbody r in objects.Where(o => !o.destroyed && o.activeInHierarchy).ToList().SelectMany(o => o.GetComponents<Rigidbody>())) r.integrate(Time.deltaTime);
			}
			foreach (Behaviour b in live()) b.call("Update");
			foreach (Behaviour b in live()) b.call("LateUpdate");
			onFrame?.Invoke();
			flushDestroys();
		}

		/// <summary>Advances frames of frameSeconds until the given seconds have passed.</summary>
		public static void wait(float seconds, float frameSeconds = 0.05f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frameSeconds) step(frameSeconds);
		}

		static IEnumerable<Behaviour> live()
		{
			foreach (GameObject go in objects.ToList())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToList())
						if (c is Behaviour b && b.enabled && !b.destroyed && go.activeInHierarchy) yield return b;
		}

		public static void flushDestroys()
		{
			while (destroyQueue.Count > 0)
			{
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				if (o is GameObject go) destroyTree(go, true);
				else if (o is Component c && !c.destroyed)
				{
					if (c is Behaviour b && b.enabled && b.awoken && c.gameObject.activeInHierarchy) b.call("OnDisable");
					c.call("OnDestroy");
					c.gameObject.components.Remove(c);
					c.destroyed = true;
				}
			}
		}

		static void destroyTree(GameObject go, bool top)
		{
			if (go.destroyed) return;
			if (top && go.activeInHierarchy) go.activationChanged(false);
			foreach (Component c in go.components) { c.call("OnDestroy"); c.destroyed = true; }
			go.destroyed = true;
			foreach (Transform child in go.transform.children.ToList()) destroyTree(child.gameObject, false);
			if (top) go.transform.SetParent(null);
			objects.Remove(go);
		}

		/// <summary>Sends a message to every active script, as the engine does with
		/// OnApplicationPause and OnApplicationQuit.</summary>
		public static void sendToAll(string methodName, object value = null)
		{
			foreach (Behaviour b in live()) b.call(methodName, value);
		}

		/// <summary>Sends OnTriggerEnter or OnTriggerExit to a trigger's object, with the other
		/// object's collider.</summary>
		public static void trigger(GameObject trigger, GameObject other, bool enter)
		{
			Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
			trigger.SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", collider);
		}

		/// <summary>Sends OnCollisionEnter to both objects of a hit.</summary>
		public static void collide(GameObject a, GameObject b)
		{
			Collider ca = a.GetComponent<Collider>() ?? a.AddComponent<Collider>();
			Collider cb = b.GetComponent<Collider>() ?? b.AddComponent<Collider>();
			a.SendMessage("OnCollisionEnter", new Collision { collider = cb });
			b.SendMessage("OnCollisionEnter", new Collision { collider = ca });
		}

		/// <summary>Destroys every object and clears static events, as the engine's reload of
		/// scripts does between two plays.</summary>
		public static void unloadAll()
		{
			foreach (GameObject go in objects.ToList())
				if (go.transform.parent == null) destroyTree(go, true);
			objects.Clear();
			destroyQueue.Clear();
			Time.timeScale = 1;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
			{
				string n = a.GetName().Name;
				if (n.StartsWith("System") || n.StartsWith("Microsoft") || n.StartsWith("xunit") || n == "netstandard" || n == "mscorlib") continue;
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				foreach (Type t in types)
					if (!t.IsGenericTypeDefinition)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (!f.IsInitOnly && !f.IsLiteral && typeof(Delegate).IsAssignableFrom(f.FieldType) && t != typeof(Engine))
								f.SetValue(null, null);
			}
			onUnload?.Invoke();
		}

		/// <summary>Stand-ins with state of their own reset themselves here.</summary>
		internal static Action onUnload;

		/// <summary>Stand-ins that answer a frame later (as a store sheet does) hook in here.</summary>
		internal static Action onFrame;
	}
}
