/*
 * Animates one pooled sprite from a start point to a randomly scattered target while spinning,
 * then calls OnUnuseByPool once it arrives. Init must run first: it sets both endpoints in the
 * parent's local space, picks spin and look, places the object and then calls OnUseByPool, after
 * which Update moves it each frame.
 */
using UnityEngine;

public class CarrotUnit : PoolObject
{
	public float speed = 1f;
	public float rotation = 1f;
	public float rotationSpeed = 90f;
	public float targetPointRandom = 150f;
	public float startPointRandom = 150f;
	public float minScale = 0.8f;
	
	private Vector3 startLocalPos;
	private Vector3 targetLocalPos;
	public float distance;
	
	public SpriteRenderer imageMain;
	public Vector2 size = new Vector2();
	
	public void Init(Vector3 startWorldPos, Vector3 targetWorldPos, bool isAutoSpawn)
	{
		// The start point gets only a vertical jitter: with startPointRandom 150 the y offset lies
		// in -150..150 while x stays on the given point.
		startLocalPos = transform.parent.InverseTransformPoint(startWorldPos) + new Vector3(0, Random.Range(-startPointRandom, startPointRandom));
		targetLocalPos = transform.parent.InverseTransformPoint(targetWorldPos) + new Vector3(Random.Range(-targetPointRandom, targetPointRandom), 
		                                                                                             Random.Range(-targetPointRandom, targetPointRandom),
		                                                                                             Random.Range(-targetPointRandom, targetPointRandom));
		targetLocalPos.z = 0;
		startLocalPos.z = 0;

		rotation = Random.Range(0, 2) == 0 ? 1 : -1;
		rotationSpeed = Random.Range(450, 600);
		
		transform.localPosition = startLocalPos;
		
		distance = Vector3.Distance(startLocalPos, targetLocalPos);
		
		Color color = imageMain.color;
		color.a = isAutoSpawn ? 0.5f : 1f;
		imageMain.color = color;
		
		if(!isAutoSpawn && Root.Instance.resourcesController.IsMegaClickActive)
		{
			transform.localScale = Vector3.one * 1.2f;
		}
		else
		{
			transform.localScale = Vector3.one;
		}
		
		OnUseByPool();
	}

	void Update () 
	{
		float distanceLeft = Vector3.Distance(transform.localPosition, targetLocalPos);

		// Distance is measured before this frame's move, so the arrival call comes one frame after
		// the object reaches the target.
		if(distanceLeft < 0.01f) // долетела до цели
		{
			OnUnuseByPool();
		}
				
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, targetLocalPos, speed * Time.deltaTime);
		
		transform.Rotate(0f, 0f, rotationSpeed * rotation * Time.deltaTime);
	}
}
