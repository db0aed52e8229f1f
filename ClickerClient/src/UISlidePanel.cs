/*
 * Keeps a panel pinned over a target transform. Show activates it and stores the target and
 * optional offset, and Update then repositions it every frame by converting the target's world
 * position to UI coordinates. OnAnimationEnd deactivates the panel only when Show was given
 * isDisableAfterAnimation.
 */
using UnityEngine;

public class UISlidePanel : MonoBehaviour
{
    Transform targetTransform;

    Vector3? offset;
    bool isDisableAfterAnimation;

    public void Show(Transform targetTransform, Vector3? offset = null, bool isDisableAfterAnimation = false)
    {
        this.isDisableAfterAnimation = isDisableAfterAnimation;
        NGUITools.SetActive(gameObject, true);
        this.targetTransform = targetTransform;
        this.offset = offset;
        enabled = true;
        MoveToTarget();
    }

    public void ShowForMainButton(bool isDisableAfterAnimation = false)
    {
        // An already active panel keeps its current target and settings.
        if (gameObject.activeSelf)
        {
            return;
        }
        Show(GameGUI.Instance.buttonMainClicker.transform, new Vector3(0, 50), isDisableAfterAnimation);
    }

    private void MoveToTarget()
    {
        // A missing or destroyed target stops the per-frame updates, leaving the panel where it
        // last was.
        if (targetTransform == null)
        {
            enabled = false;
            return;
        }
        Vector3 screenPoint;

        // Objects on layer 8 use GameUtils.FromWorldToUiPosition, and all others use ScreenUtils.
        if (targetTransform.gameObject.layer == 8)
        {
            screenPoint = GameUtils.FromWorldToUiPosition(targetTransform.position);
        }
        else
        {
            screenPoint = ScreenUtils.Instance.GetWorldToUiPosition(targetTransform.position);
        }

        transform.localPosition = screenPoint + (offset.HasValue ? offset.Value : Vector3.zero);
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }

    void Update()
    {
        MoveToTarget();
    }

    public void OnAnimationEnd()
    {
        if (isDisableAfterAnimation)
        {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
