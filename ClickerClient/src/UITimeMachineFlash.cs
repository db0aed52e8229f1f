/*
 * Shows a flash overlay. Play activates it, starts the flash animation and hides it after delay
 * seconds. OnAnimationAlphaFullAction closes the time machine window.
 */
using UnityEngine;

public class UITimeMachineFlash : MonoBehaviour
{
    public Animator myAnimator;

    float timer;
    public float delay = 3f;

    int hashStateFlashAnimation = Animator.StringToHash("TimeMachineFlashAnimation");

    public void Play()
    {
        NGUITools.SetActive(gameObject, true);
        timer = Time.time + delay;
        myAnimator.Play(hashStateFlashAnimation);
    }

    public void Stop()
    {
        NGUITools.SetActive(gameObject, false);
    }

    void Update()
    {
        if (Time.time > timer)
        {
            Stop();
        }
    }

    private void OnAnimationAlphaFullAction()
    {
        GameGUI.Instance.timeMachineWindow.Close();
    }
}
