/*
 * One sector sprite, shown when its index is at or below the given current index.
 */
using UnityEngine;

public class UITimeMachineItem : MonoBehaviour
{
    public UISprite sectorSprite;

    [HideInInspector]
    public int index;

    public void SetImageActive(int currentIndex)
    {
        sectorSprite.enabled = index <= currentIndex;
    }
}
