using UnityEngine;

/// <summary>
/// Sends a pooled carrot from startPoint to targetPoint on each click, and a translucent one at
/// most every autoSpawnTime seconds while passive income flows.
/// </summary>
public class CarrotSpawner : MonoBehaviour
{
	public GameObject carrotPrefab;
	public Transform startPoint;
	public Transform targetPoint;
	public float autoSpawnTime = 0.5f;

	private float nextAutoSpawnTime;

	void OnEnable()
	{
		Root.Instance.resourcesController.onAddCarrotDelta += OnAddCarrotDelta;
	}

	void OnDisable()
	{
		Root.Instance.resourcesController.onAddCarrotDelta -= OnAddCarrotDelta;
	}

	public void SpawnCarrot()
	{
		Spawn(false);
	}

	void OnAddCarrotDelta(bool isAutoSpawn, double delta)
	{
		if (isAutoSpawn && delta > 0 && nextAutoSpawnTime <= Time.time)
		{
			nextAutoSpawnTime = Time.time + autoSpawnTime;
			Spawn(true);
		}
	}

	void Spawn(bool isAutoSpawn)
	{
		bool isNew;
		CarrotUnit carrot = Pool.GetObject(Pool.EPoolObject.carrot, 0, gameObject, carrotPrefab, out isNew).GetComponent<CarrotUnit>();
		carrot.Init(startPoint.position, targetPoint.position, isAutoSpawn);
	}
}
