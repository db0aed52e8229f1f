// Stand-in for NGUI: EventDelegate, a callback kept in the event lists of the widgets.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	public void Execute()
	{
		if (mCallback != null)
			mCallback();
	}

	/// <summary>
	/// Runs every delegate of the list in order. A callback that clears the list ends the run.
	/// </summary>
	public static void Execute(List<EventDelegate> list)
	{
		for (int i = 0; i < list.Count; ++i)
			list[i].Execute();
	}

	/// <summary>
	/// Adds the callback unless the list already holds it, and returns its delegate.
	/// </summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		foreach (EventDelegate del in list)
		{
			if (del.mCallback == callback)
				return del;
		}
		EventDelegate ev = new EventDelegate(callback);
		list.Add(ev);
		return ev;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		if (!list.Contains(ev))
			list.Add(ev);
	}

	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		return Add(list, callback);
	}

	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		list.Clear();
		list.Add(del);
	}
}
