/*
 * Recycles a fixed set of children in a scrolling panel. A child that drifts more than half the
 * total content length from the panel center jumps the full length to the other side and is
 * refreshed with UpdateItem. Start does the first sort and wrap, hooks the panel's clip-move
 * callback to OnMove, and then clears mFirstTime.
 */
using UnityEngine;

public class UIWrapContentExt : UIWrapContent
{
	protected  override void Start ()
	{
		SortBasedOnScrollMovement();
		WrapContent();
		// Add a listener to the callback that's triggered when the draggable object is moved

		if (mScroll != null)
			mScroll.GetComponent<UIPanel>().onClipMove = OnMove;

		// Cleared after the first WrapContent call, which therefore refreshes every child; later
		// calls refresh only children that move.
		mFirstTime = false;
	}

	/// <summary>
	/// Wrap all content, repositioning all children as needed.
	/// </summary>

	public override void WrapContent ()
	{
		// extents is half the length covered by all children, and twice it (ext2) is the jump
		// distance.
		float extents = itemSize * mChildren.Count * 0.5f;
		// Corners are converted into this transform's local space to compare with the children's
		// local positions; corners 0 and 2 are opposite, and their midpoint is the center.
		Vector3[] corners = mPanel.worldCorners;

		for (int i = 0; i < 4; ++i)
		{
			Vector3 v = corners[i];
			v = mTrans.InverseTransformPoint(v);
			corners[i] = v;
		}

		Vector3 center = Vector3.Lerp(corners[0], corners[2], 0.5f);
		bool allWithinRange = true;
		float ext2 = extents * 2f;

		if (mHorizontal)
		{
			float min = corners[0].x - itemSize;
			float max = corners[2].x + itemSize;

			for (int i = 0, imax = mChildren.Count; i < imax; ++i)
			{
				Transform t = mChildren[i];
				float distance = t.localPosition.x - center.x;

				// Example with itemSize 100 and 5 children: extents is 250 and ext2 is 500, so a
				// child at x = -300 with the center at 0 moves to 200, which is index 2.
				if (distance < -extents)
				{
					Vector3 pos = t.localPosition;
					pos.x += ext2;
					distance = pos.x - center.x;
					int realIndex = Mathf.RoundToInt(pos.x/itemSize);

					// Equal minIndex and maxIndex means there is no index limit. Otherwise a child
					// whose new index falls outside the range stays where it is and clears
					// allWithinRange.
					if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
					{
						t.localPosition = pos;
						UpdateItem(t, i);
					}
					else
						allWithinRange = false;
				}
				else if (distance > extents)
				{
					Vector3 pos = t.localPosition;
					pos.x -= ext2;
					distance = pos.x - center.x;
					int realIndex = Mathf.RoundToInt(pos.x/itemSize);

					if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
					{
						t.localPosition = pos;
						UpdateItem(t, i);
					}
					else
						allWithinRange = false;
				}
				else if (mFirstTime)
					UpdateItem(t, i);
			}
		}
		else
		{
			float min = corners[0].y - itemSize;
			float max = corners[2].y + itemSize;

			for (int i = 0, imax = mChildren.Count; i < imax; ++i)
			{
				Transform t = mChildren[i];
				float distance = t.localPosition.y - center.y;

				// The vertical branch repeats the horizontal logic on y.
				if (distance < -extents)
				{
					Vector3 pos = t.localPosition;
					pos.y += ext2;
					distance = pos.y - center.y;
					int realIndex = Mathf.RoundToInt(pos.y/itemSize);

					if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
					{
						t.localPosition = pos;
						UpdateItem(t, i);
					}
					else
						allWithinRange = false;
				}
				else if (distance > extents)
				{
					Vector3 pos = t.localPosition;
					pos.y -= ext2;
					distance = pos.y - center.y;
					int realIndex = Mathf.RoundToInt(pos.y/itemSize);

					if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
					{
						t.localPosition = pos;
						UpdateItem(t, i);
					}
					else
						allWithinRange = false;
				}
				else if (mFirstTime)
					UpdateItem(t, i);
			}
		}

		// If any child could not wrap, the scroll view keeps its content within the panel, and its
		// bounds are recomputed.
		mScroll.restrictWithinPanel = !allWithinRange;
		mScroll.InvalidateBounds();
	}
}
