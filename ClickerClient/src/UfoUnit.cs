using UnityEngine;

/// <summary>
/// A UFO crossing the main screen. A tap catches it; otherwise it returns to the pool on arrival.
/// </summary>
public class UfoUnit : PoolObject
{
	public float speed = 300f;

	private Vector3 targetLocalPos;

	public void Init(Transform from, Transform to)
	{
		transform.localPosition = transform.parent.InverseTransformPoint(from.position);
		targetLocalPos = transform.parent.InverseTransformPoint(to.position);
	}

	void Update()
	{
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, targetLocalPos, speed * Time.deltaTime);

		if (Vector3.Distance(transform.localPosition, targetLocalPos) < 0.01f)
		{
			OnUnuseByPool();
		}
	}

	void OnClick()
	{
		Root.Instance.resourcesController.UfoCatchedCount++;
		Root.Instance.resourcesController.CheckUfoCatchedForTutorial();
		OnUnuseByPool();
	}
}
