// Stand-in for NGUI: UIPanel, a group of widgets with a depth, an alpha and a clip region.
using UnityEngine;

public class UIPanel : UIRect
{
	public delegate void OnClippingMoved(UIPanel panel);

	public OnClippingMoved onClipMove;
	public int depth;

	/// <summary>
	/// Clip region in the panel's space: x, y its centre, z, w its size.
	/// </summary>
	public Vector4 baseClipRegion;

	float mAlpha = 1f;
	Vector2 mClipOffset;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	/// <summary>
	/// Moving the clip region calls onClipMove.
	/// </summary>
	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (mClipOffset == value)
				return;
			mClipOffset = value;
			if (onClipMove != null)
				onClipMove(this);
		}
	}

	/// <summary>
	/// World corners of the clip region: bottom left, top left, top right, bottom right.
	/// </summary>
	public Vector3[] worldCorners
	{
		get
		{
			float x0 = baseClipRegion.x + mClipOffset.x - baseClipRegion.z * 0.5f;
			float y0 = baseClipRegion.y + mClipOffset.y - baseClipRegion.w * 0.5f;
			float x1 = x0 + baseClipRegion.z;
			float y1 = y0 + baseClipRegion.w;
			Transform t = transform;
			return new Vector3[]
			{
				t.TransformPoint(new Vector3(x0, y0)),
				t.TransformPoint(new Vector3(x0, y1)),
				t.TransformPoint(new Vector3(x1, y1)),
				t.TransformPoint(new Vector3(x1, y0)),
			};
		}
	}
}
