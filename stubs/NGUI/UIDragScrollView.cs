// Stand-in for NGUI: UIDragScrollView, passes the drags of its object to a scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	void OnDrag(Vector2 delta)
	{
		if (scrollView == null)
			scrollView = GetComponentInParent<UIScrollView>();
		if (scrollView != null)
			scrollView.Drag(delta);
	}
}
