/*
 * Keeps a fixed set of list items wrapping vertically inside a scrolling NGUI panel, so a small
 * number of objects can fill an endless list. AddChild builds and numbers the items. Reposition
 * stacks them one itemSize apart starting at the panel's position. CheckChilds moves any item that
 * has left the band around the panel back into it by a whole number of units.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMyWrapContent : MonoBehaviour
{

    [HideInInspector]
    public UIPanel uiPanel;

    [HideInInspector]
    public UIPanelEndless endlessPanel;

    public int itemSize;

    private int countMax = 0;
    public List<WrapItem> childs = new List<WrapItem>();

    void Awake()
    {
        // A UIPanel must exist among the parents, because endlessPanel is read from it.
        uiPanel = GetComponentInParent<UIPanel>();
        endlessPanel = uiPanel.GetComponent<UIPanelEndless>();
    }

    public GameObject AddChild(GameObject parent, GameObject prefab, int orderNumber)
    {
        GameObject go = NGUITools.AddChild(parent, prefab);
        // The object name gets a three-digit suffix, and the label shows the one-based number.
        // orderNumber 7 gives the suffix _007 and the label 7, and stores 6.
        go.name = go.name + "_" + orderNumber.ToString("000");
        go.GetComponentInChildren<UILabel>().text = orderNumber.ToString();
        WrapItem item = new WrapItem
        {
            go = go,
            orderNumber = orderNumber - 1,
        };
        childs.Add(item);
        // countMax grows with each added item and sets the width of the wrap band in CheckChilds.
        countMax++;
        return go;
    }

    public void CheckChilds()
    {
        int repeats = 0;
        foreach (WrapItem item in childs)
        {
            // Positions are compared in the space of the panel's parent, so scrolling the panel
            // moves items through the band.
            Vector3 itemLocalPos = uiPanel.transform.parent.InverseTransformPoint(item.go.transform.position);
            // The band spans all items centred on zero. Ten items of size 100 give -500..500. An
            // item moves only when repeats comes back above 0.
            float wrappedY = GameUtils.RepeatFloat(-countMax * itemSize / 2f, countMax * itemSize / 2f, itemLocalPos.y, out repeats);
            if (repeats > 0)
            {
                // The shift is rounded to whole units so items stay on integer positions.
                item.go.transform.localPosition += new Vector3(0f, Mathf.RoundToInt(wrappedY - itemLocalPos.y));
            }
        }
    }

    public void Reposition()
    {
        foreach (WrapItem item in childs)
        {
            item.go.transform.position = uiPanel.transform.position;
            // Offsets each item by its zero-based order. With itemSize 100, the fourth item sits
            // 300 above the panel position.
            item.go.transform.localPosition += new Vector3(0f, item.orderNumber * itemSize);
        }
        CheckChilds();
    }

    public class WrapItem
    {
        public int orderNumber;
        public GameObject go;
    }

}
