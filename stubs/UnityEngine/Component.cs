// Stand-in for the game engine's Component, Behaviour and MonoBehaviour: a script attached to a
// GameObject, enabled or not, that receives the engine's messages by method name.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Component : Object
	{
		GameObject owner;
		/// <summary>A destroyed component's object can no longer be reached, as in the engine.</summary>
		public GameObject gameObject
		{
			// Throws InvalidOperationException here, where Unity throws MissingReferenceException
			// for the same access.
			get { if (destroyed) throw new InvalidOperationException("The " + GetType().Name + " of " + owner.name + " has been destroyed but you are still trying to access it."); return owner; }
			internal set { owner = value; }
		}
		public Transform transform { get { return gameObject.transform; } }
		internal bool awoken, started;
		new public string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public override string ToString() { return gameObject.name + " (" + GetType().Name + ")"; }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }

		static readonly ConcurrentDictionary<(Type, string), MethodInfo> methods = new ConcurrentDictionary<(Type, string), MethodInfo>();

		internal static MethodInfo findMethod(Type type, string name)
		{
			return methods.GetOrAdd((type, name), key =>
			{
				for (Type t = key.Item1; t != null && t != typeof(Component); t = t.BaseType)
				{
					MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == key.Item2 && x.GetParameters().Length <= 1);
					if (m != null) return m;
				}
				return null;
			});
		}

		internal bool call(string name, object arg = null)
		{
			MethodInfo m = findMethod(GetType(), name);
			if (m == null) return false;
			// The script's exception is rethrown to the caller, so it ends Engine.step; Unity logs
			// such an exception and goes on with the other scripts.
			try { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			return true;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (gameObject != null && gameObject.activeInHierarchy && awoken) call(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}
}
