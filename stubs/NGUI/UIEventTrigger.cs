// Stand-in for NGUI: UIEventTrigger, runs its lists on the touch messages of its object.
using System.Collections.Generic;
using UnityEngine;

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onPress = new List<EventDelegate>();
	public List<EventDelegate> onRelease = new List<EventDelegate>();
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public List<EventDelegate> onDragStart = new List<EventDelegate>();
	public List<EventDelegate> onDrag = new List<EventDelegate>();
	public List<EventDelegate> onDragOver = new List<EventDelegate>();
	public List<EventDelegate> onDragEnd = new List<EventDelegate>();

	/// <summary>
	/// Runs the chosen list directly, unlike NGUI, which sets the static UIEventTrigger.current
	/// while it runs and skips events arriving meanwhile.
	/// </summary>
	void OnPress(bool pressed)
	{
		EventDelegate.Execute(pressed ? onPress : onRelease);
	}

	void OnClick()
	{
		EventDelegate.Execute(onClick);
	}

	void OnDragStart()
	{
		EventDelegate.Execute(onDragStart);
	}

	void OnDrag(Vector2 delta)
	{
		EventDelegate.Execute(onDrag);
	}

	void OnDragOver(GameObject go)
	{
		EventDelegate.Execute(onDragOver);
	}

	void OnDragEnd()
	{
		EventDelegate.Execute(onDragEnd);
	}
}
