// Stand-in for the Unity engine: Object, the base of every engine object (ids, names, the null
// comparison of ended objects, Destroy, Instantiate, DontDestroyOnLoad).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int sceneIds;
		static int runtimeIds;

		internal int instanceId;
		internal bool destroyed;
		string objectName = "";

		public Object()
		{
			instanceId = Loop.building ? ++sceneIds : --runtimeIds;
		}

		public string name
		{
			get { return this is Component c && c.go != null ? c.go.objectName : objectName; }
			set
			{
				if (this is Component c && c.go != null)
					c.go.objectName = value;
				else
					objectName = value;
			}
		}

		/// <summary>
		/// Positive for objects made while a scene is built, negative for those made at run time.
		/// </summary>
		public int GetInstanceID()
		{
			return instanceId;
		}

		public override int GetHashCode()
		{
			return instanceId;
		}

		public override bool Equals(object other)
		{
			if (other == null)
				return destroyed;
			return other is Object o && this == o;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		/// <summary>
		/// An ended object equals null, as the engine's objects do.
		/// </summary>
		public static bool operator ==(Object x, Object y)
		{
			if ((object)x == null && (object)y == null)
				return true;
			if ((object)y == null)
				return x.destroyed;
			if ((object)x == null)
				return y.destroyed;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object exists)
		{
			return (object)exists != null && !exists.destroyed;
		}

		/// <summary>
		/// Ends the object at the end of the frame (a GameObject with its children and
		/// components).
		/// </summary>
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				Loop.Destroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (go == null)
				return;
			if (go.transform.parent != null)
			{
				Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
				return;
			}
			go.dontDestroy = true;
		}

		public static Object Instantiate(Object original)
		{
			return Clone(original, null, false);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			return Clone(original, parent, false);
		}

		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
		{
			return Clone(original, parent, instantiateInWorldSpace);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Clone(original, null, false, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Clone(original, null, false);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Clone(original, parent, false);
		}

		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
		{
			return (T)Clone(original, parent, worldPositionStays);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Clone(original, null, false, position, rotation);
		}

		/// <summary>
		/// A GameObject (or a component's GameObject) is copied with its children and components;
		/// references to objects inside the copied hierarchy point at their copies, others are
		/// kept. The copy wakes as a new object does.
		/// </summary>
		static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position = null, Quaternion? rotation = null)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is Component c ? c.gameObject : original as GameObject;
			if (source == null)
			{
				// An object that is neither a GameObject nor a component is copied shallowly, so
				// fields holding lists, arrays or class instances stay shared with the original
				// and the name gets no "(Clone)" suffix. Unity instead copies the object's
				// serialized data into the new object and appends "(Clone)" to its name.
				Object copy = (Object)original.MemberwiseClone();
				copy.instanceId = Loop.building ? ++sceneIds : --runtimeIds;
				return copy;
			}

			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone;
			Loop.suspended++;
			try
			{
				clone = CopyTree(source, map);
				foreach (KeyValuePair<object, object> pair in map)
				{
					if (pair.Key is Behaviour b)
						((Behaviour)pair.Value).enabledValue = b.enabledValue;
					if (pair.Key is Component && !(pair.Key is Transform))
						CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map, 0);
				}
				clone.name = source.name + "(Clone)";
				if (position.HasValue)
				{
					clone.transform.position = position.Value;
					clone.transform.rotation = rotation.Value;
				}
				if (parent != null)
					clone.transform.SetParent(parent, worldStays);
			}
			finally
			{
				Loop.suspended--;
			}
			Loop.SyncTree(clone);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
		{
			var go = new GameObject(source.name);
			go.activeSelfValue = source.activeSelfValue;
			go.layer = source.layer;
			map[source] = go;
			Transform from = source.transform, to = go.transform;
			map[from] = to;
			to.localPosition = from.localPosition;
			to.localRotation = from.localRotation;
			to.localScale = from.localScale;
			foreach (Component c in source.components)
			{
				if (!(c is Transform))
					map[c] = go.Add(c.GetType());
			}
			foreach (Transform child in from.children)
				CopyTree(child.gameObject, map).transform.SetParent(to, false);
			return go;
		}

		/// <summary>
		/// Copies the fields a serializer would keep; delegates, read-only and [NonSerialized]
		/// fields and values that cannot be copied keep the copy's own initial value.
		/// </summary>
		static void CopyFields(object from, object to, Type type, Dictionary<object, object> map, int depth)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private fields without [SerializeField], including the backing fields of
					// auto-properties, are copied here too. Unity's Instantiate copies only
					// serialized fields and leaves the others at their initial values.
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))
						continue;
					if (CopyValue(f.GetValue(from), map, depth, out object value))
						f.SetValue(to, value);
				}
			}
		}

		static bool CopyValue(object value, Dictionary<object, object> map, int depth, out object result)
		{
			result = value;
			if (value == null || value is string || value.GetType().IsValueType)
				return true;
			if (value is Object)
			{
				if (map.TryGetValue(value, out object copy))
					result = copy;
				return true;
			}
			if (value is Delegate || depth > 10)
				return false;
			Type type = value.GetType();
			if (value is Array array)
			{
				Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					CopyValue(array.GetValue(i), map, depth + 1, out object item);
					copy.SetValue(item, i);
				}
				result = copy;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var copy = (IList)Activator.CreateInstance(type);
				foreach (object element in (IList)value)
				{
					CopyValue(element, map, depth + 1, out object item);
					copy.Add(item);
				}
				result = copy;
				return true;
			}
			if (type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(object).Assembly)
			{
				object copy = Activator.CreateInstance(type, true);
				CopyFields(value, copy, type, map, depth + 1);
				result = copy;
				return true;
			}
			return false;
		}
	}
}
