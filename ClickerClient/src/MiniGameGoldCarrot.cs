/*
 * Gold carrot item that keeps the base downward movement unchanged and adds a sprite renderer
 * reference.
 */
using UnityEngine;

public class MiniGameGoldCarrot : MiniGameItemBase
{
    public SpriteRenderer spriteRenderer;

    protected override void UpdateTick()
    {
        base.UpdateTick();
    }
}
