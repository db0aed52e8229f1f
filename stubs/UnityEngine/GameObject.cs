// Stand-in for the Unity engine: GameObject, a named node holding a Transform and components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool dying;
		internal bool asset;
		internal bool dontDestroy;
		readonly Transform t;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			t = (Transform)Add(typeof(Transform));
			Loop.roots.Add(this);
		}

		public Transform transform
		{
			get { return t; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public int layer { get; set; }

		public bool activeSelf
		{
			get { return activeSelfValue; }
		}

		public bool activeInHierarchy
		{
			get
			{
				for (Transform x = t; x != null; x = x.parentTransform)
				{
					if (!x.gameObject.activeSelfValue)
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Active in the hierarchy, not ending and not part of a prefab: receives messages.
		/// </summary>
		internal bool live
		{
			get
			{
				for (Transform x = t; ; x = x.parentTransform)
				{
					GameObject g = x.gameObject;
					if (!g.activeSelfValue || g.dying)
						return false;
					if (x.parentTransform == null)
						return !g.asset;
				}
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value)
				return;
			activeSelfValue = value;
			Loop.SyncTree(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds the components the type requires first; the new behaviour wakes at once when the
		/// object is active.
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type required in new[] { require.m_Type0, require.m_Type1, require.m_Type2 })
				{
					if (required != null && GetComponent(required) == null)
						AddComponent(required);
				}
			}
			Component c = Add(componentType);
			if (c is Behaviour b)
				Loop.Sync(b);
			return c;
		}

		internal Component Add(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (c is Behaviour b)
				Loop.behaviours.Add(b);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T found && !c.dying)
					return found;
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c) && !c.dying)
					return c;
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (Component c in components)
			{
				if (c is T found && !c.dying)
					list.Add(found);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Depth first from this object; inactive objects only with includeInactive.
		/// </summary>
		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			list.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.t.children)
				Collect(child.gameObject, includeInactive, list);
		}

		/// <summary>
		/// This object, then its parents; inactive objects only with includeInactive.
		/// </summary>
		public T GetComponentInParent<T>(bool includeInactive = false)
		{
			for (Transform x = t; x != null; x = x.parentTransform)
			{
				if (!includeInactive && !x.gameObject.activeInHierarchy)
					continue;
				T found = x.gameObject.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		/// <summary>
		/// Calls the method of that name (public or not) on every behaviour of this active object;
		/// a method with one parameter gets the value.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Loop.SendToObject(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		/// <summary>
		/// SendMessage to this object and every active object below it.
		/// </summary>
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Broadcast(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			BroadcastMessage(methodName, null, options);
		}

		static bool Broadcast(GameObject go, string methodName, object value)
		{
			bool received = Loop.SendToObject(go, methodName, value);
			foreach (Transform child in go.t.children.ToArray())
				received |= Broadcast(child.gameObject, methodName, value);
			return received;
		}
	}
}
