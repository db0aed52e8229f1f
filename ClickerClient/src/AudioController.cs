using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// UI sounds and the music track, kept across scenes. Both volumes are 0..1 and are kept in
/// PlayerPrefs.
/// </summary>
public class AudioController : MonoBehaviour
{
	[Serializable]
	public class Sounds
	{
		public AudioClip[] defaultButtonClick;
		public AudioClip[] mainButtonClick;
		public AudioClip mainButtonSwitch1;
		public AudioClip mainButtonSwitch2;
		public AudioClip miniGameBarrelRoll;
		public AudioClip minigameGoldCarrotTaken;
		public AudioClip rabbitMiniGameCollect;
		public AudioClip rabbitScale;
		public AudioClip rouletteBonusChosen;
		public AudioClip rouletteStart;
		public AudioClip tehnologyUnavailable;
		public AudioClip timeMachineSectorSet;
		public AudioClip timeMachineWorkSound;
		public AudioClip windowCloseDefault;
		public AudioClip windowOpenDefault;
		public AudioClip mainTheme;
		public AudioClip miniGameTheme;
		public AudioClip timeMachineTheme;
	}

	public static AudioController Instance;

	public static Sounds SoundList
	{
		get { return Instance.soundList; }
	}

	public Sounds soundList = new Sounds();
	//звук одного типа не чаще, чем раз в столько секунд
	public float clipTypeInterval = 0.1f;
	public Action onEffectsVolumeChange;
	public Action onMusicVolumeChange;

	private static float musicVolume = 1;
	private static float effectsVolume = 1;
	private AudioSource musicSource;
	private AudioSource effectsSource;
	private Dictionary<EClipType, float> clipTypeTimes = new Dictionary<EClipType, float>();

	public static float MusicVolume
	{
		get { return musicVolume; }
		set
		{
			musicVolume = value;
			Instance.musicSource.volume = value;
			if (Instance.onMusicVolumeChange != null)
				Instance.onMusicVolumeChange();
		}
	}

	public static float EffectsVolume
	{
		get { return effectsVolume; }
		set
		{
			effectsVolume = value;
			if (Instance.onEffectsVolumeChange != null)
				Instance.onEffectsVolumeChange();
		}
	}

	void Awake()
	{
		if (Instance != null && Instance != this)
		{
			enabled = false;
			Destroy(gameObject);
			return;
		}

		Instance = this;
		DontDestroyOnLoad(gameObject);

		// There are no sound files: a clip left empty in the inspector gets a silent one named
		// after its field.
		foreach (FieldInfo field in typeof(Sounds).GetFields())
		{
			if (field.GetValue(soundList) != null)
				continue;
			AudioClip clip = AudioClip.Create(field.Name, 44100, 1, 44100, false);
			field.SetValue(soundList, field.FieldType == typeof(AudioClip) ? (object)clip : new AudioClip[] { clip });
		}

		musicSource = gameObject.AddComponent<AudioSource>();
		musicSource.loop = true;
		effectsSource = gameObject.AddComponent<AudioSource>();

		musicVolume = PlayerPrefs.GetFloat("music_volume", 1);
		effectsVolume = PlayerPrefs.GetFloat("effects_volume", 1);
		musicSource.volume = musicVolume;
	}

	void Start()
	{
		PlayMainThemeSound();
	}

	/// <summary>
	/// isUseEffectsVolume scales the volume by EffectsVolume. With isOncePerInterval a clip of a
	/// clipType other than none is skipped when one of the same type started less than
	/// clipTypeInterval ago.
	/// </summary>
	public static void PlayUISound(AudioClip clip, float volume = 1, bool isUseEffectsVolume = true, bool isOncePerInterval = true, EClipType clipType = EClipType.none)
	{
		if (clip == null)
			return;

		if (isOncePerInterval && clipType != EClipType.none)
		{
			float lastTime;
			if (Instance.clipTypeTimes.TryGetValue(clipType, out lastTime) && Time.time < lastTime + Instance.clipTypeInterval)
				return;
			Instance.clipTypeTimes[clipType] = Time.time;
		}

		Instance.effectsSource.PlayOneShot(clip, isUseEffectsVolume ? volume * EffectsVolume : volume);
	}

	public static void PlayUISoundRandom(AudioClip[] clips, float volume = 1, bool isUseEffectsVolume = true, bool isOncePerInterval = true, EClipType clipType = EClipType.none)
	{
		if (clips == null || clips.Length == 0)
			return;

		PlayUISound(clips[UnityEngine.Random.Range(0, clips.Length)], volume, isUseEffectsVolume, isOncePerInterval, clipType);
	}

	public void SaveToPlayerPrefs()
	{
		PlayerPrefs.SetFloat("music_volume", musicVolume);
		PlayerPrefs.SetFloat("effects_volume", effectsVolume);
		PlayerPrefs.Save();
	}

	public void PlayMainThemeSound()
	{
		PlayMusic(soundList.mainTheme);
	}

	public void PlayMiniGameSound()
	{
		PlayMusic(soundList.miniGameTheme);
	}

	public void PlayTimeMachineSound()
	{
		PlayMusic(soundList.timeMachineTheme);
	}

	private void PlayMusic(AudioClip clip)
	{
		// The same track keeps playing instead of starting over.
		if (musicSource.clip == clip)
			return;

		musicSource.clip = clip;
		musicSource.Play();
	}
}
