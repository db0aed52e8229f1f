// Stand-in for NGUI: UIWrapContent, keeps its children inside the panel of a scroll view by
// moving those that leave one end to the other end.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
	public int itemSize = 100;

	/// <summary>
	/// Range of item indices the children may take; equal values mean no range.
	/// </summary>
	public int minIndex;
	public int maxIndex;

	protected Transform mTrans;
	protected UIPanel mPanel;
	protected UIScrollView mScroll;
	protected bool mHorizontal;
	protected bool mFirstTime = true;
	protected List<Transform> mChildren = new List<Transform>();

	protected virtual void Start()
	{
		SortBasedOnScrollMovement();
		WrapContent();
		if (mScroll != null)
			mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
		mFirstTime = false;
	}

	protected virtual void OnMove(UIPanel panel)
	{
		WrapContent();
	}

	/// <summary>
	/// Takes the children in the order of their position along the scroll axis (left to right or
	/// top to bottom) and lines them up itemSize apart from this transform's origin.
	/// </summary>
	public void SortBasedOnScrollMovement()
	{
		mTrans = transform;
		mPanel = GetComponentInParent<UIPanel>();
		mScroll = mPanel.GetComponent<UIScrollView>();
		if (mScroll != null)
			mHorizontal = mScroll.movement == UIScrollView.Movement.Horizontal;

		mChildren.Clear();
		for (int i = 0; i < mTrans.childCount; ++i)
			mChildren.Add(mTrans.GetChild(i));
		if (mHorizontal)
			mChildren.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
		else
			mChildren.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));

		for (int i = 0; i < mChildren.Count; ++i)
			mChildren[i].localPosition = mHorizontal ? new Vector3(i * itemSize, 0f) : new Vector3(0f, -i * itemSize);
	}

	/// <summary>
	/// A child farther than half the strip from the panel centre jumps by the strip's length to
	/// the other side, if its new index is in range, and gets UpdateItem.
	/// </summary>
	public virtual void WrapContent()
	{
		float extents = itemSize * mChildren.Count * 0.5f;
		Vector3[] corners = mPanel.worldCorners;
		Vector3 center = mTrans.InverseTransformPoint(Vector3.Lerp(corners[0], corners[2], 0.5f));

		for (int i = 0; i < mChildren.Count; ++i)
		{
			Transform t = mChildren[i];
			Vector3 pos = t.localPosition;
			float distance = mHorizontal ? pos.x - center.x : pos.y - center.y;

			if (distance < -extents || distance > extents)
			{
				float shift = distance < 0f ? extents * 2f : -extents * 2f;
				if (mHorizontal)
					pos.x += shift;
				else
					pos.y += shift;
				int realIndex = Mathf.RoundToInt((mHorizontal ? pos.x : pos.y) / itemSize);

				if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
				{
					t.localPosition = pos;
					UpdateItem(t, i);
				}
			}
			else if (mFirstTime)
				UpdateItem(t, i);
		}
	}

	/// <summary>
	/// Called for each child placed at a new position; the subclasses fill it in.
	/// </summary>
	protected virtual void UpdateItem(Transform item, int index)
	{
	}
}
