/*
 * Decides when to ask for feedback, checking about once a second and disabling itself for good
 * once feedback is given. A prompt needs an idle main game: no open window, camera and UI at their
 * destinations, and a compact main button. The first pending milestone in order (two app-start
 * counts, then two total-rabbit counts) arms a 10 second delay.
 */
using UnityEngine;

public class UICheckFeedback : MonoBehaviour
{
	/// <summary>
	/// Null means no delay is armed. Example: conditions hold at t=100, so timer becomes 110 and
	/// checks before 110 are skipped. At the first check at or after 110 that still meets the
	/// conditions, the window opens with that milestone's flag and timer returns to null.
	/// </summary>
	float? timer;
	float checkTimer;

	void Update ()
	{
		if (checkTimer > Time.time) return;
		checkTimer = Time.time + 1f;

		if (Root.Instance.additionalValues.isFeedbackGiven)
		{
			enabled = false;
			return;
		}

		if (timer == null || timer <= Time.time)
		{
			if (UIWindowBase.openWindows.Count == 0 && GameControl.Instance.isTargetDestinated && GameControl.Instance.isUiTargetDestinated && GameGUI.GameState == GameState.main_game && GameGUI.Instance.buttonMainClicker.IsCompactSize)
			{
				if (!Root.Instance.additionalValues.isFeedbackShowed_appStart_1 && Root.Instance.additionalValues.appStartCount >= Root.Instance.additionalValues.feedbackShowCase_appStart_1)
				{
					CheckWindow(ref Root.Instance.additionalValues.isFeedbackShowed_appStart_1);
				}
				else if (!Root.Instance.additionalValues.isFeedbackShowed_appStart_2 && Root.Instance.additionalValues.appStartCount >= Root.Instance.additionalValues.feedbackShowCase_appStart_2)
				{
					CheckWindow(ref Root.Instance.additionalValues.isFeedbackShowed_appStart_2);
				}
				else if (!Root.Instance.additionalValues.isFeedbackShowed_totalRabbits_1 && Root.Instance.resourcesController.RabbitsTotal >= Root.Instance.additionalValues.feedbackShowCase_totalRabbits_1)
				{
					CheckWindow(ref Root.Instance.additionalValues.isFeedbackShowed_totalRabbits_1);
				}
				else if (!Root.Instance.additionalValues.isFeedbackShowed_totalRabbits_2 && Root.Instance.resourcesController.RabbitsTotal >= Root.Instance.additionalValues.feedbackShowCase_totalRabbits_2)
				{
					CheckWindow(ref Root.Instance.additionalValues.isFeedbackShowed_totalRabbits_2);
				}
			}
		}
	}

	void CheckWindow(ref bool isShown)
	{
		if (timer != null)
		{
			GameGUI.Instance.feedBackWindow.Show(ref isShown);
			timer = null;
		}
		else
		{
			timer = Time.time + 10;
		}
	}
}
