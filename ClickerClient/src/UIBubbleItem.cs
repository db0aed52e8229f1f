using UnityEngine;

/// <summary>
/// A bubble that rises from its target and destroys itself after lifeTime seconds.
/// </summary>
public class UIBubbleItem : MonoBehaviour
{
	public enum BubbleType
	{
		technology
	}

	public UILabel label;
	public UISprite spriteTechnology;
	public float lifeTime = 1f;
	public float speed = 100f;

	private float timeEnd;

	public void Show(string text, Transform target, BubbleType type)
	{
		label.text = text;
		transform.position = target.position;
		NGUITools.SetActive(spriteTechnology.gameObject, type == BubbleType.technology);
		timeEnd = Time.time + lifeTime;
	}

	void Update()
	{
		if (Time.time >= timeEnd)
		{
			Destroy(gameObject);
			return;
		}

		transform.localPosition += Vector3.up * speed * Time.deltaTime;
	}
}
