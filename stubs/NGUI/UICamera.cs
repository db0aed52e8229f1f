// Stand-in for NGUI: UICamera, turns the player's touches on an object into the messages NGUI
// sends it (OnPress, OnClick, OnDragStart, OnDrag, OnDragOver, OnDragEnd).
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public GameObject pressed;
		public Vector2 delta;
		public Vector2 totalDelta;
		public bool dragStarted;
	}

	/// <summary>
	/// Camera and touch of the event being delivered; null outside events.
	/// </summary>
	public static Camera currentCamera;
	public static MouseOrTouch currentTouch;

	static List<UICamera> mList = new List<UICamera>();
	static MouseOrTouch mTouch;

	void OnEnable()
	{
		mList.Add(this);
	}

	void OnDisable()
	{
		mList.Remove(this);
	}

	/// <summary>
	/// Touches the object: OnPress(true). False if nothing can be touched there (the object is
	/// inactive or its button disabled).
	/// </summary>
	public static bool Press(GameObject go)
	{
		if (!IsTouchable(go))
			return false;
		mTouch = new MouseOrTouch();
		mTouch.pressed = go;
		Notify(go, "OnPress", true);
		return true;
	}

	/// <summary>
	/// Lifts the touch from the object: OnPress(false), then OnDragEnd after a drag or OnClick
	/// after a tap.
	/// </summary>
	public static bool Release(GameObject go)
	{
		if (mTouch == null || mTouch.pressed != go)
			return false;
		Notify(go, "OnPress", false);
		Notify(go, mTouch.dragStarted ? "OnDragEnd" : "OnClick", null);
		mTouch = null;
		return true;
	}

	public static bool Click(GameObject go)
	{
		return Press(go) && Release(go);
	}

	/// <summary>
	/// Moves the touch on the object by delta screen pixels, pressing it first if it is not:
	/// OnDragStart on the first move, then OnDrag(delta) and OnDragOver(go).
	/// </summary>
	public static bool Drag(GameObject go, Vector2 delta)
	{
		if ((mTouch == null || mTouch.pressed != go) && !Press(go))
			return false;
		mTouch.delta = delta;
		mTouch.totalDelta += delta;
		if (!mTouch.dragStarted)
		{
			mTouch.dragStarted = true;
			Notify(go, "OnDragStart", null);
		}
		Notify(go, "OnDrag", delta);
		Notify(go, "OnDragOver", go);
		return true;
	}

	static bool IsTouchable(GameObject go)
	{
		if (!go.activeInHierarchy)
			return false;
		UIButton button = go.GetComponent<UIButton>();
		return button == null || button.isEnabled;
	}

	static void Notify(GameObject go, string funcName, object obj)
	{
		currentTouch = mTouch;
		currentCamera = mList.Count > 0 ? mList[0].GetComponent<Camera>() : null;
		go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		currentTouch = null;
		currentCamera = null;
	}
}
