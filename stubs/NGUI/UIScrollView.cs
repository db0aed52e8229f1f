// Stand-in for NGUI: UIScrollView, moves its panel along one axis when dragged.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical,
	}

	public Movement movement = Movement.Horizontal;
	public bool restrictWithinPanel = true;

	/// <summary>
	/// Nothing is drawn, so there are no content bounds to recompute.
	/// </summary>
	public void InvalidateBounds()
	{
	}

	/// <summary>
	/// Moves the panel by the drag along the axis and its clip region back, so the content moves
	/// and the clip stays in place.
	/// </summary>
	public void Drag(Vector2 delta)
	{
		if (movement == Movement.Horizontal)
			delta.y = 0f;
		else
			delta.x = 0f;
		transform.localPosition += new Vector3(delta.x, delta.y);
		UIPanel panel = GetComponent<UIPanel>();
		panel.clipOffset -= delta;
	}
}
