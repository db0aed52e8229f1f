/*
 * Turns press-and-hold on a technology button into repeated upgrades. A click upgrades once and
 * clears the pressed state. A press arms a timer, so Update upgrades again after 0.25 s and then
 * at shrinking intervals, except for premium technologies. OnEnable resets everything.
 */
using UnityEngine;

public class UITechnologyButton : MonoBehaviour
{
    public UITechnologyItem technologyItem;

    float timerForTechnologyUpdate;
    bool isPressed;
    int autoClickCount;
    bool isDrag;
    UIEventTrigger eventTrigger;
    UIDragScrollView dragScrollView;

    void Start()
    {
        eventTrigger = GetComponent<UIEventTrigger>();
        if (technologyItem != null)
        {
            dragScrollView = technologyItem.GetComponent<UIDragScrollView>();
        }

        EventDelegate.Add(eventTrigger.onClick, OnPointerClick);
        EventDelegate.Add(eventTrigger.onPress, OnPointerDown);
        EventDelegate.Add(eventTrigger.onDragStart, OnBeginDrag);
        EventDelegate.Add(eventTrigger.onDragOver, OnEndDrag);
        EventDelegate.Add(eventTrigger.onDrag, OnDrag);
        EventDelegate.Add(eventTrigger.onRelease, OnPointerUp);
    }

    void OnPointerClick()
    {
        technologyItem.UpdateTechnology();
        // Clearing the press here keeps a click from also starting auto-repeat.
        OnPointerUp();
    }

    void OnPointerDown()
    {
        timerForTechnologyUpdate = Time.time + 0.25f;
        autoClickCount = 0;
        isPressed = true;
    }
    void OnPointerUp()
    {
        // float.MaxValue keeps Update from firing until the next press.
        timerForTechnologyUpdate = float.MaxValue;
        isPressed = false;
        isDrag = false;
    }

    void OnBeginDrag()
    {
    }

    void OnDrag()
    {
    }

    void OnEndDrag()
    {
    }


    void Update()
    {
        if (isPressed && Time.time >= timerForTechnologyUpdate && !technologyItem.technologyItem.IsPremium)
        {
            autoClickCount++;
            // The interval is 0.3 / count: 0.3 s after the first repeat, then 0.15, then 0.1, so
            // holding accelerates.
            timerForTechnologyUpdate = Time.time + 0.3f / autoClickCount;
            technologyItem.UpdateTechnology();
        }
    }

    void OnEnable()
    {
        isPressed = false;
        timerForTechnologyUpdate = float.MaxValue;
        autoClickCount = 0;
    }
}
