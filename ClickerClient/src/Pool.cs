using System.Collections.Generic;
using UnityEngine;

public static class Pool
{
	public enum EPoolObject
	{
		ufo,
		carrot,
		mini_game_simple_carrot,
		mini_game_gold_carrot,
		mini_game_barrier,
		mini_game_moving_barrier
	}

	private static Dictionary<EPoolObject, List<PoolObject>> objects = new Dictionary<EPoolObject, List<PoolObject>>();

	/// <summary>
	/// Hands out a free object of the type, or a new copy of the prefab (which must carry a
	/// PoolObject) under parent, and marks it used. isNew tells which. Objects destroyed with
	/// their scene are dropped.
	/// </summary>
	public static GameObject GetObject(EPoolObject type, int index, GameObject parent, GameObject prefab, out bool isNew, bool setLocalPosition = false, Vector3 localPosition = default(Vector3))
	{
		List<PoolObject> list;
		if (!objects.TryGetValue(type, out list))
		{
			list = new List<PoolObject>();
			objects.Add(type, list);
		}
		list.RemoveAll(item => item == null);

		PoolObject poolObject = list.Find(item => !item.isUsingByPool);
		isNew = poolObject == null;
		if (isNew)
		{
			poolObject = GameUtils.AddChild(parent, prefab).GetComponent<PoolObject>();
			poolObject.poolObjectType = type;
			list.Add(poolObject);
		}

		if (setLocalPosition)
			poolObject.transform.localPosition = localPosition;

		poolObject.OnUseByPool();
		return poolObject.gameObject;
	}
}
