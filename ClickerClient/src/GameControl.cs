using System;
using UnityEngine;

/// <summary>
/// Main scene: moves the camera between the location (main place) and the sky, and shows the
/// location of the current level.
/// </summary>
public class GameControl : MonoBehaviour
{
	public static GameControl Instance;

	/// <summary>
	/// The camera rests on the location.
	/// </summary>
	public static bool IsCameraAtMainPlace
	{
		get { return Instance != null && !Instance.isCameraUp && !Instance.isMoving; }
	}

	public static bool IsCanClickOnObjects
	{
		get { return IsCameraAtMainPlace && GameGUI.GameState == GameState.main_game; }
	}

	public Transform cameraTransform;
	public float skyHeight = 20; //на сколько камера поднимается в небо
	public MiniGameController miniGameController;
	public UIPanel uiPanel;
	public SpriteRenderer startScreen;
	public GameLocation currentGameLocation;

	// Cleared when a move starts and set when it ends.
	public bool isTargetDestinated = true;
	public bool isUiTargetDestinated = true;
	public int tickCount;

	private Vector3 mainPlacePosition;
	private Vector3 moveFrom;
	private Vector3 moveTo;
	private float moveTime;
	private float moveTimer;
	private bool isCameraUp;
	private bool isMoving;
	private Action onMoveComplete;

	void Awake()
	{
		Instance = this;
		mainPlacePosition = cameraTransform.localPosition;
		// GameGUI.Start already needs MiniGameController.Instance.
		miniGameController.Init();
	}

	void Start()
	{
		Root.Instance.resourcesController.onLocationLevelUp += OnLocationLevelUp;
		OnLocationLevelUp();

		// The booster slots of the HUD get their boosters here.
		foreach (TechnologiesController.TemporaryBoosterItem booster in Root.Instance.technologiesController.temporary_boosters.Values)
			GameGUI.Instance.boosterPanel.SetBooster(booster, null);
	}

	void OnDestroy()
	{
		Root.Instance.resourcesController.onLocationLevelUp -= OnLocationLevelUp;
	}

	void Update()
	{
		tickCount++;

		if (!isMoving)
			return;

		moveTimer += Time.deltaTime;
		float t = moveTime > 0 ? Mathf.Clamp01(moveTimer / moveTime) : 1f;
		cameraTransform.localPosition = Vector3.Lerp(moveFrom, moveTo, t);

		if (t >= 1f)
		{
			isMoving = false;
			isTargetDestinated = true;
			isUiTargetDestinated = true;
			// Cleared before the call, because the callback may start the next move.
			Action onComplete = onMoveComplete;
			onMoveComplete = null;
			if (onComplete != null)
				onComplete();
		}
	}

	public void GoCameraToUp(Action onComplete, float time)
	{
		Move(mainPlacePosition + Vector3.up * skyHeight, true, onComplete, time);
	}

	public void GoCameraToDown(Action onComplete, float time)
	{
		Move(mainPlacePosition, false, onComplete, time);
	}

	/// <summary>
	/// A new move replaces the current one from where the camera is now.
	/// </summary>
	private void Move(Vector3 target, bool isUp, Action onComplete, float time)
	{
		moveFrom = cameraTransform.localPosition;
		moveTo = target;
		moveTime = time;
		moveTimer = 0;
		isCameraUp = isUp;
		onMoveComplete = onComplete;
		isMoving = true;
		isTargetDestinated = false;
		isUiTargetDestinated = false;
	}

	/// <summary>
	/// Shows the location of the current level (level 1 is the first GameLocation under
	/// GameGUI.gameLocations) and hides the others.
	/// </summary>
	private void OnLocationLevelUp()
	{
		GameLocation[] locations = GameGUI.Instance.gameLocations.GetComponentsInChildren<GameLocation>(true);
		int index = Mathf.Clamp(Root.Instance.resourcesController.currentLocationLevel - 1, 0, locations.Length - 1);
		for (int i = 0; i < locations.Length; i++)
		{
			locations[i].SetActive(i == index);
		}
		currentGameLocation = locations[index];
	}
}
