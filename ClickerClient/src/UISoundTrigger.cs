/*
 * Plays a UI sound when the object's button or event trigger is clicked. Start launches a
 * coroutine that waits 0.1 seconds, then subscribes OnClick to the UIButton if one exists,
 * otherwise to the UIEventTrigger. If neither exists, the component destroys itself.
 */
using System.Collections;
using UnityEngine;

public class UISoundTrigger : MonoBehaviour
{
    public TriggerSoundType soundType;

    private UIEventTrigger eventTrigger;
    private UIButton button;

    private IEnumerator WaitSomeTime()
    {
        yield return new WaitForSeconds(0.1f);

        button = GetComponent<UIButton>();
        eventTrigger = GetComponent<UIEventTrigger>();

        if (button != null)
        {
            EventDelegate.Add(button.onClick, OnClick);
        }
        else if (eventTrigger != null)
        {
            EventDelegate.Add(eventTrigger.onClick, OnClick);
        }

        if (button == null &&
            eventTrigger == null)
            Destroy(this);

        yield return null;
    }

    void Start()
    {
        this.StartCoroutine(WaitSomeTime());
    }

    /// <summary>
    /// Sound types other than the two listed play nothing.
    /// </summary>
    void OnClick()
    {
        switch (soundType)
        {
            case TriggerSoundType.default_button_click:
                AudioController.PlayUISoundRandom(AudioController.SoundList.defaultButtonClick, 0.65f, true, true, EClipType.none);
                break;

            case TriggerSoundType.time_machine_button_click:
                AudioController.PlayUISound(AudioController.SoundList.timeMachineSectorSet, 1f, true, true, EClipType.none);
                break;
        }
    }
}
