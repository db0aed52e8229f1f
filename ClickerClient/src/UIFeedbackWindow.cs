/*
 * Feedback prompt: sending marks feedback as given, saves and opens the store, while Later only
 * closes.
 */
using UnityEngine;

public class UIFeedbackWindow : UIAnimatedWindow
{
	public UIButton buttonSendFeedback;
	public UIButton buttonLater;

	protected override void OnStart()
	{
		base.OnStart();

		EventDelegate.Add(buttonSendFeedback.onClick, OnButtonSendFeedbackClick);
		EventDelegate.Add(buttonLater.onClick, OnButtonSendFeedbackLaterClick);
	}

    public void Show(ref bool isShown)
    {
        if (isShown || Root.Instance.additionalValues.isFeedbackGiven)
            return;

        // The caller's milestone flag is set and saved before opening, so that milestone never
        // prompts again whichever button is pressed.
        isShown = true;

        Root.SaveData();

	    Open();
	}

	private void OnButtonSendFeedbackClick()
	{
		Root.Instance.additionalValues.isFeedbackGiven = true;
		Root.SaveData();
		SocialNetworkController.Instance.OpenStore();
		
		Close();
	}

	private void OnButtonSendFeedbackLaterClick()
	{
		Close();
	}
}
