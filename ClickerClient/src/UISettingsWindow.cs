/// <summary>
/// Settings menu that attaches a UIEventTrigger to each of three widgets at start. Taps open the
/// social settings, ratings and sound windows through GameGUI; the widget named buttonSettings
/// opens the social settings window.
/// </summary>
public class UISettingsWindow : UIAnimatedWindow
{
	public UIWidget buttonSettings;
	public UIWidget buttonRatings;
	public UIWidget buttonSounds;
	#region implemented abstract members of UIAnimatedWindow
	protected override void OnStart ()
	{
		base.OnStart ();
		EventDelegate.Add(buttonSettings.gameObject.AddComponent<UIEventTrigger>().onClick,OnSocialsClick);
		EventDelegate.Add(buttonRatings.gameObject.AddComponent<UIEventTrigger>().onClick,OnRatingClick);
		EventDelegate.Add(buttonSounds.gameObject.AddComponent<UIEventTrigger>().onClick,OnSoundsClick);
	}
	#endregion

	void OnSocialsClick()
	{
		GameGUI.Instance.socialSettingsWindow.Open ();
	}

	void OnRatingClick()
	{
		GameGUI.Instance.ratingWindow.Open ();
	}

	void OnSoundsClick()
	{
		GameGUI.Instance.soundsWindow.Open ();
	}
}
