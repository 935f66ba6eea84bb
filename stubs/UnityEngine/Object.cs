// Stand-in for the game engine's Object base (UnityEngine.Object): names, clone, deferred destroy,
// scene lookups. A destroyed object compares equal to null, as the engine's objects do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override string ToString() { return name; }

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.objects.ToList())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>
		/// Does nothing here, and Engine.unloadAll still destroys the target; Unity keeps such an
		/// object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static void Destroy(Object obj)
		{
			if (!(obj is null)) Engine.destroyQueue.Add(obj);
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		/// <summary>Clones a game object (or a component's game object) with its whole hierarchy;
		/// references to objects inside the original point at their clones.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = cloneTree(source, null, map);
			foreach (var pair in map)
				if (pair.Value is Component comp) remapFields(comp, map);
			// The clone joins the original's parent here; Unity's one-argument Instantiate puts
			// the clone at the scene root.
			copy.transform.SetParent(source.transform.parent);
			if (copy.activeInHierarchy) copy.activationChanged(true);
			return original is Component oc ? map[oc] : copy;
		}

		static GameObject cloneTree(GameObject source, GameObject parent, Dictionary<Object, Object> map)
		{
			// The clone keeps the source name; Unity adds "(Clone)" to the name of the top clone.
			var go = new GameObject(source.name, false);
			go.activeSelf = source.activeSelf;
			map[source] = go;
			foreach (Component c in source.components)
			{
				Component clone;
				if (c is Transform t)
				{
					clone = go.transform;
					go.transform.localPosition = t.localPosition;
					go.transform.localRotation = t.localRotation;
					go.transform.localScale = t.localScale;
				}
				else
				{
					// Every field is copied, private and non-serialized ones too; Unity copies
					// only serialized fields.
					clone = (Component)c.MemberwiseClone();
					clone.gameObject = go;
					clone.awoken = clone.started = false;
					go.components.Add(clone);
				}
				map[c] = clone;
			}
			if (parent != null) go.transform.SetParent(parent.transform);
			foreach (Transform child in source.transform.children.ToList())
				cloneTree(child.gameObject, go, map);
			return go;
		}

		static void remapFields(Component comp, Dictionary<Object, Object> map)
		{
			if (comp is Transform) return;
			for (Type t = comp.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(comp);
					if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(comp, mapped);
					else if (value is IList list && !(value is Array) && f.FieldType.IsGenericType)
					{
						var copy = (IList)Activator.CreateInstance(f.FieldType);
						foreach (object item in list) copy.Add(item is Object io && map.TryGetValue(io, out Object m) ? m : item);
						f.SetValue(comp, copy);
					}
					else if (value is Array array && !(value is string))
					{
						var copy = (Array)array.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object ao && map.TryGetValue(ao, out Object am)) copy.SetValue(am, i);
						f.SetValue(comp, copy);
					}
				}
		}

		public override bool Equals(object other) { return other is Object o ? this == o : other is null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}
}
