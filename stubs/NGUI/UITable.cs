// Stand-in for NGUI: UITable, lays its active children out one under another.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public enum Sorting
	{
		None,
		Alphabetic,
	}

	public delegate void OnReposition();

	public OnReposition onReposition;
	public Sorting sorting = Sorting.None;

	/// <summary>
	/// Setting it lays the children out on the next LateUpdate.
	/// </summary>
	public bool repositionNow;

	void LateUpdate()
	{
		if (repositionNow)
			Reposition();
	}

	/// <summary>
	/// Active children in their order (by name for Alphabetic), each below the one before by the
	/// height of its widget, then onReposition.
	/// </summary>
	public void Reposition()
	{
		repositionNow = false;
		Transform t = transform;
		List<Transform> children = new List<Transform>();
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			if (child.gameObject.activeSelf)
				children.Add(child);
		}
		if (sorting == Sorting.Alphabetic)
			children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));

		float y = 0f;
		foreach (Transform child in children)
		{
			UIWidget w = child.GetComponentInChildren<UIWidget>();
			child.localPosition = new Vector3(0f, y);
			if (w != null)
				y -= w.height;
		}

		if (onReposition != null)
			onReposition();
	}
}
