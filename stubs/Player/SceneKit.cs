// Part of the stand-in for the Unity player: the helpers that build a scene in code, as Unity would
// load it from the editor (named objects, their components, inspector fields, prefabs, animators).
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class SceneKit
{
	/// <summary>
	/// Field types a designer fills with a plain child object: widgets, leaves and the small
	/// components built only from them.
	/// </summary>
	static readonly Type[] leafTypes =
	{
		typeof(GameObject), typeof(Transform), typeof(SpriteRenderer), typeof(UnityEngine.UI.Button),
		typeof(UIWidget), typeof(UILabel), typeof(UISprite), typeof(UITexture), typeof(UIButton),
		typeof(UIProgressBar), typeof(UISlider), typeof(UIToggle), typeof(UIInput),
		typeof(UITimer), typeof(UIDynamicText), typeof(UIButtonWarp), typeof(UILoadableImage),
	};

	/// <summary>
	/// A named object under parent (a root when null), on the parent's layer.
	/// </summary>
	public static GameObject Make(GameObject parent, string name, Vector3 position = default(Vector3), bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.SetParent(parent.transform, false);
			go.layer = parent.layer;
		}
		go.transform.localPosition = position;
		go.SetActive(active);
		return go;
	}

	public static T Make<T>(GameObject parent, string name, Action<T> setup = null, Vector3 position = default(Vector3), bool active = true) where T : Component
	{
		return Add(Make(parent, name, position, active), setup);
	}

	/// <summary>
	/// Adds the component; setup sets the fields that need more than a leaf, then Fill does the
	/// rest.
	/// </summary>
	public static T Add<T>(GameObject go, Action<T> setup = null) where T : Component
	{
		T component = go.AddComponent<T>();
		if (setup != null)
		{
			setup(component);
		}
		Fill(component);
		return component;
	}

	/// <summary>
	/// Gives every empty inspector field of a leaf type a new child named after the field (under
	/// parent if given), filled in turn.
	/// </summary>
	public static void Fill(Component component, GameObject parent = null)
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (Array.IndexOf(leafTypes, field.FieldType) < 0 || field.IsDefined(typeof(HideInInspector), true) || (Object)field.GetValue(component) != null)
			{
				continue;
			}

			GameObject go = Make(parent != null ? parent : component.gameObject, field.Name);
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(component, go);
			}
			else if (field.FieldType == typeof(Transform))
			{
				field.SetValue(component, go.transform);
			}
			else
			{
				Component leaf = go.AddComponent(field.FieldType);
				Fill(leaf);
				field.SetValue(component, leaf);
			}
		}
	}

	/// <summary>
	/// Sets every empty inspector field to the first object named after it, depth first in the
	/// scopes, that carries the field's type.
	/// </summary>
	public static void Link(Component component, params GameObject[] scopes)
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (!typeof(Object).IsAssignableFrom(field.FieldType) || (Object)field.GetValue(component) != null)
			{
				continue;
			}

			foreach (GameObject scope in scopes)
			{
				Object found = Find(scope.transform, field.Name, field.FieldType);
				if (found != null)
				{
					field.SetValue(component, found);
					break;
				}
			}
		}
	}

	static Object Find(Transform transform, string name, Type type)
	{
		if (transform.name == name)
		{
			Object found = type == typeof(GameObject) ? transform.gameObject : type == typeof(Transform) ? transform : (Object)transform.GetComponent(type);
			if (found != null)
			{
				return found;
			}
		}

		for (int i = 0; i < transform.childCount; i++)
		{
			Object found = Find(transform.GetChild(i), name, type);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>
	/// An inactive template that Instantiate copies.
	/// </summary>
	public static T Prefab<T>(string name, Action<T> setup = null) where T : Component
	{
		T component = Make(null, name, setup);
		Host.MakePrefab(component.gameObject);
		return component;
	}

	/// <summary>
	/// Adds to the object's Animator a state of length seconds that sends function at time.
	/// </summary>
	public static Animator Animate(GameObject go, string state, float length, string function, float time)
	{
		Animator animator = go.GetComponent<Animator>();
		if (animator == null)
		{
			animator = go.AddComponent<Animator>();
		}
		animator.AddState(state, length, (function, time));
		return animator;
	}

	public static T Window<T>(GameObject parent, string name, Action<T> setup = null) where T : UIWindowBase
	{
		return (T)Window(parent, name, typeof(T), window => setup?.Invoke((T)window));
	}

	/// <summary>
	/// A window, inactive until its first Open; an animated one gets the states "Open" and
	/// "Close", which end in OnOpenEnd and OnCloseEnd.
	/// </summary>
	public static UIWindowBase Window(GameObject parent, string name, Type type, Action<UIWindowBase> setup = null)
	{
		UIWindowBase window = (UIWindowBase)Make(parent, name, active: false).AddComponent(type);
		if (setup != null)
		{
			setup(window);
		}
		Fill(window);

		if (window is UIAnimatedWindow)
		{
			Animate(window.gameObject, "Open", 0.3f, "OnOpenEnd", 0.3f);
			Animate(window.gameObject, "Close", 0.3f, "OnCloseEnd", 0.3f);
		}
		return window;
	}
}
