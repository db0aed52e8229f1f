/*
 * Each frame, sets only the alpha of the sibling SpriteRenderer from GameUtils.Sin01, using speed
 * and randomOffset.
 */
using Debug = UnityEngine.Debug;
using UnityEngine;

[RequireComponent(typeof (SpriteRenderer))]
public class SpriteRendererSinAnimation : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    public float randomOffset = 0;
    public float speed = 1f;

    private void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

	// Update is called once per frame
	private void Update ()
	{
	    // Color is a struct, so the modified copy must be assigned back. The RGB channels stay as
	    // they were.
	    var color = spriteRenderer.color;
        color.a = GameUtils.Sin01(speed, randomOffset);
	    spriteRenderer.color = color;
	}
}
