/*
 * Tutorial hint that, until the tutorial is done, jumps back to 1920 above the UFO each time it
 * scrolls off, and is returned to the pool after that.
 */
using UnityEngine;

public class MiniGameTutorialItem : MiniGameItemBase
{
    protected override void OnUnusePositionAchieve()
    {
        if (MiniGameController.Instance.TutorialDone)
            OnUnuseByPool();
        else
            transform.localPosition = Vector3.up * (MiniGameController.Instance.ufoItem.transform.localPosition.y + 1920);
    }
}
