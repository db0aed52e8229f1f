// Stand-in for the Unity engine: the object lifecycle behind the frame loop (messages called by
// name, Start, Update, coroutines, animation events, ending objects).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Loop
	{
		/// <summary>
		/// True while a scene is built: objects get positive ids.
		/// </summary>
		internal static bool building;

		/// <summary>
		/// Above zero while a scene is built or a copy made: the new objects wake afterwards.
		/// </summary>
		internal static int suspended;

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> ending = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string), Receiver[]> methods = new Dictionary<(Type, string), Receiver[]>();

		/// <summary>
		/// Brings the behaviour's messages in line with its state: Awake once when its object is
		/// first active, then OnEnable or OnDisable as it becomes live and enabled or not.
		/// </summary>
		internal static void Sync(Behaviour b)
		{
			if (suspended > 0 || b.destroyed)
				return;
			bool live = !b.dying && b.go.live;
			if (!b.awoken)
			{
				if (!live)
					return;
				b.awoken = true;
				if (b is MonoBehaviour m)
				{
					starting.Add(m);
					Send(m, "Awake", null, false);
				}
				live = !b.dying && b.go.live;
			}
			bool want = live && b.enabledValue;
			if (want != b.onEnabled)
			{
				b.onEnabled = want;
				Send(b, want ? "OnEnable" : "OnDisable", null, false);
			}
			if (!live && b is MonoBehaviour mb)
				mb.StopAllCoroutines();
		}

		internal static void SyncTree(GameObject go)
		{
			if (suspended > 0)
				return;
			foreach (Component c in go.components.ToArray())
			{
				if (c is Behaviour b)
					Sync(b);
			}
			foreach (Transform child in go.transform.children.ToArray())
				SyncTree(child.gameObject);
		}

		internal static void SyncAll()
		{
			foreach (Behaviour b in behaviours.ToArray())
				Sync(b);
		}

		/// <summary>
		/// Calls the named method, public or not, declared on the type or a base type: with one
		/// parameter when the argument fits it, else without parameters. False if there is none.
		/// </summary>
		internal static bool Send(Component target, string name, object arg, bool loose)
		{
			Receiver receiver = Find(target.GetType(), name, arg, loose);
			if (receiver.method == null)
				return false;
			try
			{
				receiver.method.Invoke(target, receiver.parameter == null ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		internal static bool SendToObject(GameObject go, string name, object value)
		{
			if (!go.activeInHierarchy)
				return false;
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed)
					received |= Send(c, name, value, true);
			}
			return received;
		}

		struct Receiver
		{
			public MethodInfo method;
			public Type parameter;
		}

		static Receiver Find(Type type, string name, object arg, bool loose)
		{
			if (!methods.TryGetValue((type, name), out Receiver[] found))
			{
				var list = new List<Receiver>();
				for (Type t = type; t != null; t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						ParameterInfo[] p = m.GetParameters();
						if (m.Name == name && !m.IsGenericMethodDefinition && p.Length <= 1)
							list.Add(new Receiver { method = m, parameter = p.Length == 0 ? null : p[0].ParameterType });
					}
				}
				found = list.ToArray();
				methods[(type, name)] = found;
			}
			if (arg != null)
			{
				foreach (Receiver r in found)
				{
					if (r.parameter != null && r.parameter.IsInstanceOfType(arg))
						return r;
				}
			}
			foreach (Receiver r in found)
			{
				if (r.parameter == null)
					return r;
			}
			if (loose && arg == null)
			{
				foreach (Receiver r in found)
				{
					if (!r.parameter.IsValueType || Nullable.GetUnderlyingType(r.parameter) != null)
						return r;
				}
			}
			return default(Receiver);
		}

		/// <summary>
		/// Start once, before the first Update, for each woken behaviour that is live and enabled.
		/// </summary>
		internal static void RunStarts()
		{
			for (int i = 0; i < starting.Count; i++)
			{
				MonoBehaviour m = starting[i];
				if (m.destroyed)
				{
					starting.RemoveAt(i--);
				}
				else if (m.onEnabled)
				{
					starting.RemoveAt(i--);
					m.started = true;
					Send(m, "Start", null, false);
				}
			}
		}

		internal static void Broadcast(string message, bool started, object arg = null)
		{
			foreach (Behaviour b in behaviours.ToArray())
			{
				if (b is MonoBehaviour m && !m.destroyed && (started ? m.started && m.onEnabled : m.awoken && !m.dying && m.go.live))
					Send(m, message, arg, false);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (!owner.go.live)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(owner, routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		/// <summary>
		/// Resumes the coroutines whose wait is over, after Update.
		/// </summary>
		internal static void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done && c.frame < Time.frameCount && Ready(c))
					Step(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		static bool Ready(Coroutine c)
		{
			switch (c.wait)
			{
				case WaitForSeconds _:
					return Time.time >= c.until;
				case WWW www:
					return www.isDone;
				case Coroutine other:
					return other.done;
				case AsyncOperation op:
					return op.isDone;
				default:
					return true;
			}
		}

		static void Step(Coroutine c)
		{
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					c.done = true;
					return;
				}
				if (c.done)
					return;
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0)
						c.done = true;
					continue;
				}
				object wait = top.Current;
				if (wait is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				c.wait = wait;
				c.frame = Time.frameCount;
				if (wait is WaitForSeconds w)
					c.until = Time.time + w.seconds;
				return;
			}
		}

		internal static void StepAnimators()
		{
			foreach (Behaviour b in behaviours.ToArray())
			{
				if (b is Animator a && a.onEnabled)
					a.Step(Time.deltaTime);
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			ending.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		/// <summary>
		/// Ends the objects whose Destroy is due, at the end of the frame.
		/// </summary>
		internal static void EndDue()
		{
			for (int i = 0; i < ending.Count; i++)
			{
				if (ending[i].Value <= Time.time)
				{
					Object obj = ending[i].Key;
					ending.RemoveAt(i--);
					End(obj);
				}
			}
		}

		/// <summary>
		/// OnDisable, then OnDestroy for the behaviours that woke; the object then equals null.
		/// </summary>
		internal static void End(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go)
			{
				var all = new List<GameObject>();
				CollectTree(go, all);
				foreach (GameObject g in all)
					g.dying = true;
				foreach (GameObject g in all)
				{
					foreach (Component c in g.components.ToArray())
					{
						if (c is Behaviour b)
							Sync(b);
					}
				}
				foreach (GameObject g in all)
				{
					foreach (Component c in g.components.ToArray())
						EndComponent(c);
				}
				Transform parent = go.transform.parentTransform;
				if (parent != null)
					parent.children.Remove(go.transform);
				else
					roots.Remove(go);
				foreach (GameObject g in all)
					g.destroyed = true;
			}
			else if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not allowed.");
			}
			else if (obj is Component c)
			{
				c.dying = true;
				if (c is Behaviour b)
					Sync(b);
				EndComponent(c);
				c.go.components.Remove(c);
			}
			else
			{
				obj.destroyed = true;
			}
		}

		static void CollectTree(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (Transform child in go.transform.children)
				CollectTree(child.gameObject, all);
		}

		static void EndComponent(Component c)
		{
			if (c.destroyed)
				return;
			if (c is MonoBehaviour m)
			{
				m.StopAllCoroutines();
				if (m.awoken)
					Send(m, "OnDestroy", null, false);
			}
			c.destroyed = true;
		}

		internal static void Compact()
		{
			behaviours.RemoveAll(b => b.destroyed);
		}
	}
}
