/*
 * Shows one roulette bonus using a sprite named spritePrefx plus its index, and relays the end of
 * its scale animation to the store roulette's arm.
 */
using UnityEngine;

public class UIRouletteBonusItem : MonoBehaviour
{
    public UILabel labelBonusValue;
    public UISprite backgroundSprite;
    public string spritePrefx;
    [HideInInspector]
    public int index;

    public void SetSpriteIndex(int index)
    {
        this.index = index;
        backgroundSprite.spriteName = spritePrefx + index;
    }

    public void OnScaleAnimationEnd()
    {
        GameGUI.Instance.storeWindow.roulette.rouletteArm.OnBonusScaleAnimationEnd();
    }
}
