using UnityEngine;

/// <summary>
/// Keeps the level-up marker over the location's level-up item.
/// </summary>
public class UILevelUpProgressBar : MonoBehaviour
{
	private Transform target;
	private Vector2 dimention;

	public void SetLocationObject(Transform target, Vector2 dimention)
	{
		this.target = target;
		this.dimention = dimention;
	}

	void Update()
	{
		if (target != null)
		{
			transform.localPosition = ScreenUtils.Instance.GetWorldToUiPosition(target.position) + (Vector3)dimention;
		}
	}
}
