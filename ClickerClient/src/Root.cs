using System;
using System.Collections.Generic;
using System.IO;
using MyProtoClasses;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Lives in the splash scene and is kept across scenes. Owns the three controllers, ticks them
/// every frame, saves and loads them and switches scenes.
/// </summary>
public class Root : MonoBehaviour
{
	public static Root Instance = null;

	public TutorialController tutorialController;
	public TechnologiesController technologiesController;
	public ResourcesController resourcesController;
	public ServerSaveInfo serverSaveInfo = new ServerSaveInfo();
	public AdditionalValues additionalValues;
	public DateTime lastDataSaveDateTime;

	//бустеры, которые закончатся раньше, идут первыми
	public IComparer<TechnologiesController.TemporaryBoosterItem> temporaryItemsWarpComparer =
		Comparer<TechnologiesController.TemporaryBoosterItem>.Create((a, b) => a.actionDateTimeEnd.CompareTo(b.actionDateTimeEnd));

	public bool IsTooLongTimeAppHided { get; set; }

	//после такого времени в фоне игра перезагружается через сплеш
	public float maxHideSeconds = 300f;

	private string savedDataPath;
	private string splashSceneName;
	private DateTime hideDateTime = DateTime.UtcNow;
	// Saves are skipped between ReInit and the next load, so fresh state never overwrites a save
	// that was not read yet.
	private bool isDataLoaded = false;

	void Awake()
	{
		// The splash scene is loaded again on every reload; its copy of Root leaves.
		if (Instance != null && Instance != this)
		{
			enabled = false;
			Destroy(gameObject);
			return;
		}

		Instance = this;
		DontDestroyOnLoad(gameObject);
		savedDataPath = Path.Combine(Application.persistentDataPath, "saved_data.dat");
		splashSceneName = SceneManager.GetActiveScene().name;

		ClickerClient.MainBase.Init();
		ReInit();
		LoadDataFromDisc();
		additionalValues.appStartCount++;
	}

	void Update()
	{
		NetworkManager.CheckState();
		resourcesController.Tick(Time.deltaTime);
		technologiesController.Tick();
	}

	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			hideDateTime = DateTime.UtcNow;
			// Also sent to the server once its save is known, unless the player has still to
			// choose between the two.
			SaveData(serverSaveInfo.isSavedDataGot && !serverSaveInfo.isNeedToSelectSave);
		}
		else if ((DateTime.UtcNow - hideDateTime).TotalSeconds > maxHideSeconds)
		{
			IsTooLongTimeAppHided = true;
			SwitchToSplashScreen();
		}
	}

	void OnApplicationQuit()
	{
		SaveData(false);
	}

	/// <summary>
	/// New controllers in the order they need each other: ResourcesController.Init reads the
	/// other two. TechnologiesController.Init runs only once per instance.
	/// </summary>
	public void ReInit()
	{
		isDataLoaded = false;
		additionalValues = new AdditionalValues();
		lastDataSaveDateTime = DateTime.UtcNow;

		tutorialController = new TutorialController();

		technologiesController = new TechnologiesController();
		technologiesController.Init();

		resourcesController = new ResourcesController();
		resourcesController.Init();
	}

	public static void SaveData(bool isSendToServer = false)
	{
		if (!Instance.isDataLoaded)
			return;

		try
		{
			Instance.lastDataSaveDateTime = DateTime.UtcNow;

			TMsg_SavedData msg = new TMsg_SavedData();
			msg.lastSaveDateTime = Instance.lastDataSaveDateTime.ToBinary();
			msg.resourcesController = Instance.resourcesController.GetProtoClass();
			msg.technologiesController = Instance.technologiesController.GetProtoClass();
			msg.tutorialController = Instance.tutorialController.GetProtoClass();
			msg.additionalValues = Instance.additionalValues.GetProtoClass();
			msg.lastLoggedinUserId = Connection.user_id;

			File.WriteAllBytes(Instance.savedDataPath, ProtoUtils.serialize<TMsg_SavedData>(msg, false, 3));

			if (isSendToServer)
				Connection.SaveGameData(msg);
		}
		catch (Exception e)
		{
			Debug.LogError("Root.SaveData() Error: " + e.Message + " StackTrace: " + e.StackTrace);
		}
	}

	/// <summary>
	/// Technologies first: the mutation level they restore sets the slot sizes that the resources
	/// recompute when their level is restored.
	/// </summary>
	public static void LoadData(TMsg_SavedData data)
	{
		Instance.technologiesController.UpdateFromPacket(data.technologiesController);
		Instance.resourcesController.UpdateFromPacket(data.resourcesController);
		Instance.tutorialController.LoadFromPacket(data.tutorialController);
		Instance.additionalValues.LoadFromPacket(data.additionalValues);
		Instance.lastDataSaveDateTime = DateTime.FromBinary(data.lastSaveDateTime);

		//серверный сейв применен - выбор больше не предлагаем
		if (data == Instance.serverSaveInfo.serverSavedData)
		{
			Instance.serverSaveInfo.isNeedToSelectSave = false;
			Instance.serverSaveInfo.isUseServerChanges = false;
		}

		AddOfflineCarrots();
		Instance.isDataLoaded = true;
	}

	/// <summary>
	/// No file means a fresh game.
	/// </summary>
	public static void LoadDataFromDisc()
	{
		try
		{
			if (File.Exists(Instance.savedDataPath))
			{
				LoadData(ProtoUtils.deserialize<TMsg_SavedData>(File.ReadAllBytes(Instance.savedDataPath), false));
			}
		}
		catch (Exception e)
		{
			Debug.LogError("Root.LoadDataFromDisc() Error: " + e.Message + " StackTrace: " + e.StackTrace);
		}

		Instance.isDataLoaded = true;
	}

	/// <summary>
	/// Income for the time since the save, at most maxTimeOffline. A booster that ran out in that
	/// time adds its factor only up to its end; boosters end in the order of
	/// temporaryItemsWarpComparer. Example: 2 h away with a booster that had 30 min left gives
	/// 30 min boosted, then 90 min without it.
	/// </summary>
	private static void AddOfflineCarrots()
	{
		TimeSpan offlineTime = DateTime.UtcNow - Instance.lastDataSaveDateTime;
		if (offlineTime > Instance.technologiesController.maxTimeOffline)
			offlineTime = Instance.technologiesController.maxTimeOffline;

		if (offlineTime <= TimeSpan.Zero)
			return;

		List<TechnologiesController.TemporaryBoosterItem> endedBoosters = new List<TechnologiesController.TemporaryBoosterItem>();
		foreach (TechnologiesController.TemporaryBoosterItem booster in Instance.technologiesController.temporary_boosters.Values)
		{
			if (booster.state == ETemporaryBoosterState.use && booster.GetActionTimeOffline() < offlineTime)
				endedBoosters.Add(booster);
		}
		endedBoosters.Sort(Instance.temporaryItemsWarpComparer);

		TimeSpan passedTime = TimeSpan.Zero;
		foreach (TechnologiesController.TemporaryBoosterItem booster in endedBoosters)
		{
			TimeSpan boostedTime = booster.GetActionTimeOffline() - passedTime;
			if (boostedTime > TimeSpan.Zero)
			{
				Instance.resourcesController.Tick(boostedTime.TotalSeconds);
				passedTime += boostedTime;
			}
			// Its end has passed, so this puts it into recoil and the factors are recomputed.
			booster.Tick();
		}

		Instance.resourcesController.Tick((offlineTime - passedTime).TotalSeconds);
	}

	public void SwitchToSplashScreen()
	{
		SceneManager.LoadScene(splashSceneName);
	}

	public void LoadLevelScene(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}
}
