/*
 * Scrolls a clipped UIPanel endlessly. Every move wraps the vertical position into the range from
 * minValues.y to maxValues.y, shifts the clip region opposite to the transform, and asks the child
 * UIMyWrapContent to re-check its children.
 */
using UnityEngine;


/// <summary>
/// Панель с бесконечным скролингом
/// </summary>
public class UIPanelEndless : MonoBehaviour
{
    public Vector3 minValues = new Vector3(0f, -50);    

    public Vector3 maxValues = new Vector3(0, 850);

    int wrapCount;

    [HideInInspector]
    public UIPanel panel;

    [HideInInspector]
    public UIMyWrapContent wrapContent;

    void Awake()
    {
        panel = GetComponent<UIPanel>();
        wrapContent = GetComponentInChildren<UIMyWrapContent>();
    }

    public void MoveRelative(Vector3 relative)
    {
        SetPosition(transform.localPosition + relative);
    }

    public void SetPosition(Vector3 position)
    {
        Vector3 pos = position;
        wrapCount = 0;

        pos.y = GameUtils.RepeatFloat(minValues.y, maxValues.y, pos.y, out wrapCount);

        transform.localPosition = pos;
        // The clip offset is the negated position, so the visible window stays fixed while the
        // content moves underneath it.
        Vector2 offset = -pos;
        panel.clipOffset = offset;

        wrapContent.CheckChilds();
    }
}
