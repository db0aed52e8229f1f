using UnityEngine;

/// <summary>
/// Loops frames on the SpriteRenderer, one every frameTime seconds, between Play and Stop.
/// </summary>
[RequireComponent(typeof(SpriteRenderer))]
public class SpriteRendererAnimation : MonoBehaviour
{
	public Sprite[] frames;
	public float frameTime = 0.1f;

	private SpriteRenderer spriteRenderer;
	private int frameIndex;
	private float nextFrameTime;

	private void Awake()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
	}

	public void Play()
	{
		enabled = true;
	}

	public void Stop()
	{
		enabled = false;
	}

	private void Update()
	{
		if (Time.time < nextFrameTime)
		{
			return;
		}

		nextFrameTime = Time.time + frameTime;
		frameIndex = (frameIndex + 1) % frames.Length;
		spriteRenderer.sprite = frames[frameIndex];
	}
}
