using UnityEngine;

/// <summary>
/// Base of the objects Pool hands out: in use it is active, unused it is inactive and free to be
/// handed out again.
/// </summary>
public class PoolObject : MonoBehaviour
{
	public bool isUsingByPool;
	public Pool.EPoolObject poolObjectType;
	public float useByPoolTimeStart;

	public virtual void OnUseByPool()
	{
		isUsingByPool = true;
		useByPoolTimeStart = Time.time;
		gameObject.SetActive(true);
	}

	public virtual void OnUnuseByPool()
	{
		isUsingByPool = false;
		gameObject.SetActive(false);
	}
}
