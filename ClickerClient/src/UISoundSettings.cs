/*
 * Toggles music and sound effects between off and full volume and saves the change to PlayerPrefs.
 * The on and off icons are refreshed at start and on every volume-change event until the window is
 * destroyed.
 */
using UnityEngine;

public class UISoundSettings : UIAnimatedWindow
{
	public GameObject musicOn;
	public GameObject musicOff;
	public GameObject soundsOn;
	public GameObject soundsOff;

	public UIButton buttonMusic;
	public UIButton buttonSounds;

	#region implemented abstract members of UIAnimatedWindow

	protected override void OnStart ()
	{
		base.OnStart ();
		AudioController.Instance.onEffectsVolumeChange+=OnSoundsChange;
		AudioController.Instance.onMusicVolumeChange+=OnSoundsChange;

		EventDelegate.Add(buttonMusic.onClick,OnMusicButtonClick);
		EventDelegate.Add(buttonSounds.onClick,OnSoundsButtonClick);
		OnSoundsChange ();
	}
	#endregion

	void OnSoundsChange()
	{
		// A volume of exactly 0 counts as off; any positive volume counts as on.
		NGUITools.SetActive (musicOn, AudioController.MusicVolume > 0);
		NGUITools.SetActive (musicOff, AudioController.MusicVolume == 0);
		NGUITools.SetActive (soundsOn, AudioController.EffectsVolume > 0);
		NGUITools.SetActive (soundsOff, AudioController.EffectsVolume == 0);
	}

	void OnMusicButtonClick()
	{
		// Any positive volume goes to 0 and zero goes to 1; the icons update through the
		// volume-change event, not here.
		AudioController.MusicVolume=AudioController.MusicVolume>0? 0 : 1;
		AudioController.Instance.SaveToPlayerPrefs ();

	}

	void OnSoundsButtonClick()
	{
		AudioController.EffectsVolume = AudioController.EffectsVolume > 0 ? 0 : 1;
		AudioController.Instance.SaveToPlayerPrefs ();
	}

	void OnDestroy()
	{
		AudioController.Instance.onEffectsVolumeChange-=OnSoundsChange;
		AudioController.Instance.onMusicVolumeChange-=OnSoundsChange;
	}
}
