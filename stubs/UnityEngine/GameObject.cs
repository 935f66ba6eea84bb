// Stand-in for the game engine's GameObject: a named node with components, a transform hierarchy,
// activation (which runs Awake/OnEnable/OnDisable) and SendMessage by method name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool unused)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) activationChanged(activeInHierarchy);
		}

		internal void activationChanged(bool active)
		{
			foreach (Component c in components.ToList())
			{
				if (!(c is Behaviour b)) continue;
				if (active)
				{
					if (!b.awoken) { b.awoken = true; b.call("Awake"); }
					if (b.enabled && !destroyed) b.call("OnEnable");
				}
				else if (b.enabled && b.awoken) b.call("OnDisable");
			}
			foreach (Transform child in transform.children.ToList())
				if (child.gameObject.activeSelf) child.gameObject.activationChanged(active);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy && c is Behaviour b)
			{
				b.awoken = true;
				b.call("Awake");
				if (b.enabled) b.call("OnEnable");
			}
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			collect(list, includeInactive);
			return list.ToArray();
		}
		void collect<T>(List<T> list, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			list.AddRange(components.OfType<T>());
			foreach (Transform child in transform.children) child.gameObject.collect(list, includeInactive);
		}

		/// <summary>Calls the named method on every component of this object that has one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A message that no component handles is dropped silently here; Unity's SendMessage,
			// by its default RequireReceiver option, logs an error instead.
			foreach (Component c in components.ToList()) c.call(methodName, value);
		}
	}
}
