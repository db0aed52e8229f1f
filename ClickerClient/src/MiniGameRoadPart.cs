/*
 * Scrolling road segment that wraps upward instead of returning to the pool, and picks a random
 * separator sprite and flip each time it wraps.
 */
using UnityEngine;

public class MiniGameRoadPart : MiniGameItemBase
{
    public SpriteRenderer spriteRendererSeparator;
    public Sprite[] spriteSeparators;
    public float roadSpriteSize = 1024;

    protected override void OnUnusePositionAchieve()
    {
        // Three parts are stacked, so moving up three sprite heights (3072 with the default 1024)
        // puts this one above the other two.
        transform.localPosition += Vector3.up * roadSpriteSize * 3;
        SetSeparator();
    }

    public void SetSeparator()
    {
        if (spriteRendererSeparator.enabled)
        {
            spriteRendererSeparator.sprite = spriteSeparators[Random.Range(0, spriteSeparators.Length)];
            spriteRendererSeparator.flipX = GameUtils.RandomBool();
        }        
    }
}
