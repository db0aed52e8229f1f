/*
 * Central holder for the scene's UI. It keeps serialized colors, panels, windows, cameras and the
 * content roots for the main game, mini game and start screen, and other scripts reach them
 * through the static Instance and GameState. Start initializes the store and technologies windows
 * and shows the main game without a transition. SwithToGame decides whether a camera-up move comes
 * first. SwitchToGameAction then toggles the three world roots and three UI roots to match the
 * requested state, starts the mini game or the main-game tutorial checks, frees the start screen
 * when leaving it, and records the new state last.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public  class GameGUI : MonoBehaviour
{
    /// <summary>
    /// Set only while it is still null, so the first GameGUI to run Awake keeps it and a later one
    /// leaves it unchanged.
    /// </summary>
    public static GameGUI Instance { get; private set; }

    public Color colorWindowBlue;
    public Color colorWindowOrage;
    public Color colorWindowItemBlue;
    public Color colorWindowItemOrange;
    public Color colorWindowItemGreen;
    public Color colorWindowItemInactive;

    public UIResorcesPanel resourcesPanel;
    public UITechnologiesWindow technologiesWindow;
    public UIHelpPanel helpPanel;
    public UIMainButtonSwitch buttonMainClicker;
    public CarrotSpawner carrotSpawner;
    public UIBubbleSpawner bubbleSpawner;
    public UISyncronizationWindow synchronizationWindow;
    public UIReloadBoosterWindow reloadBoosterWindow;
	public GameObject gameLocations;
	public GameObject miniGameContent;
	public GameObject startScreenContent;
	public GameObject mainUI;
	public GameObject miniGameUi;
	public GameObject startScreenUI;
    public Camera mainCamera;
    public Camera uiCamera;
    public UIStoreWindow storeWindow;
    public UIRoot uiRoot;

    public UITimeMachineWindow timeMachineWindow;
    public UIStartMiniGameWindow startMiniGameWindow;
    public UIPauseGameWindow pauseGameWindow;
    public UIResultsWindow resultsWindow;
    public UIMiniGameBuyPremium miniGameBuyPremiumWindow;
    public UIMutationWindow mutationWindow;
    public UIDialogWindow dialogWindow;
    public UISettingsWindow settingsWindow;
    public UISocialSettings socialSettingsWindow;
    public UIRatingsWindow ratingWindow;
    public UIFriendsInviteWindow friendsInviteWindow;
    public UIActivateBoosterWindow boosterWindow;
    public UIFeedbackWindow feedBackWindow;

    public Texture defaultAvatarTexture;
    public UILevelUpProgressBar sliderForLevelUp;

    public UIBoostersPanel boosterPanel;
    public UIMoveControlsPanel moveControlsPanel;
    public UISoundSettings soundsWindow;

    public UIFirstUfoUnlock firstUfoUnlock;

    public UISocialVkGroups socialVKGroups;

    public UIWaitingWindow waitingWindow;
    public UISharingWindow sharingWindow;


    /// <summary>
    /// Reads through Instance, so it throws a NullReferenceException if used before any GameGUI has
    /// run Awake.
    /// </summary>
    public static GameState GameState { get { return Instance.uiState; } }

    /// <summary>
    /// Holds the state being left while SwitchToGameAction runs; that method compares it with its
    /// argument and overwrites it only as its final step.
    /// </summary>
    private GameState uiState = GameState.start_screen;

    private void Awake()
    {
        if (Instance != null) return;

        Instance = this;
    }

    #region Methods

    /// <summary>
    /// Handler for the main clicker button: plays a random click sound, lets the resources
    /// controller count the click, spawns a carrot, and sets the tutorial's first-click flag the
    /// first time.
    /// </summary>
    public void OnButtonMainClick()
    {
        AudioController.PlayUISoundRandom(AudioController.SoundList.mainButtonClick);

        Root.Instance.resourcesController.OnButtonClick();
        carrotSpawner.SpawnCarrot();

        if (!Root.Instance.tutorialController.FirstClickMainButton)
        {
            Root.Instance.tutorialController.FirstClickMainButton = true;
        }
    }

    #endregion


    private void Start()
    {
        // Subscribed before the direct call so later target changes reach the same handler as the
        // initial one.
        Root.Instance.resourcesController.onChangeResourceTarget += OnChangeTargetResource;
        OnChangeTargetResource();
        // Because uiState is already main_game, SwithToGame calls SwitchToGameAction directly
        // without camera animation, so the windows are initialized here.
        uiState = GameState.main_game;
        InitWindows();
        SwithToGame(GameState.main_game, false);
    }

    private void InitWindows()
    {
        storeWindow.Init();
        technologiesWindow.Init();
    }


    private void OnChangeTargetResource()
    {
    }

    private void Update()
    {
    }

    #region Methods

    private void OnBoosterClick()
    {
    }

    public void SetLocationsVisibility(bool state)
    {
    }

    public void SetGameLocationsState(bool state)
    {
        gameLocations.SetActive(state);
        // The current game location is toggled along with gameLocations, but only when GameControl
        // exists and has one.
        if (GameControl.Instance != null && GameControl.Instance.currentGameLocation != null)
        {
            GameControl.Instance.currentGameLocation.SetActive(state);
        }
    }

    /// <summary>
    /// The parameter shadows the field: uiState is the requested state and this.uiState the one
    /// being left. Example, start_screen to main_game with animation: the main roots turn on and
    /// the others off, and mini-game items are released. The camera goes down and its callback
    /// shows the mutations panel and runs the tutorial checks. The start screen sprite is destroyed
    /// and unused assets are unloaded, then the field becomes main_game.
    /// </summary>
    private void SwitchToGameAction(GameState uiState, bool withCameraAnimation = true)
    {
        SetGameLocationsState(uiState == GameState.main_game);
        miniGameContent.SetActive(uiState == GameState.mini_game);
        startScreenContent.SetActive(uiState == GameState.start_screen);

        NGUITools.SetActive(mainUI, uiState == GameState.main_game);
        NGUITools.SetActive(miniGameUi, uiState == GameState.mini_game);
        NGUITools.SetActive(startScreenUI, uiState == GameState.start_screen);

        // Mini-game items are released for every target other than the mini game, including a
        // main_game to main_game repeat.
        if (uiState != GameState.mini_game)
        {
            MiniGameController.Instance.UnUseAllItems();
        }

        if (uiState == GameState.mini_game)
        {
            // The camera move and mini-game music happen only when entering the mini game with
            // animation; otherwise StartGame runs at once, even when the mini game is already
            // current.
            if (this.uiState != GameState.mini_game)
            {

                if (withCameraAnimation)
                {
                    GameControl.Instance.GoCameraToDown(() => { MiniGameController.Instance.StartGame(); }, 3.0f);

                    AudioController.Instance.PlayMiniGameSound();
                }
                else
                {
                    MiniGameController.Instance.StartGame();
                }
            }
            else
            {
                MiniGameController.Instance.StartGame();
            }
        }
        else
        {
            if (withCameraAnimation)
            {
                GameControl.Instance.GoCameraToDown(() =>
                {
                    Instance.moveControlsPanel.mutationsPanel.Show();

                    // The time machine button appears only once a location or mutation level above
                    // 1 is reached, and only until it has been clicked.
                    if (Root.Instance.resourcesController.currentLocationLevel > 1 ||
                        Root.Instance.technologiesController.currentRabbitMutationLevel > 1)
                    {
                        if (!Root.Instance.tutorialController.FirstTimeMachineClicked)
                        {
                            Instance.moveControlsPanel.buttinTimeMachine.Show();
                        }
                    }
                    Root.Instance.resourcesController.CheckCountLevelUpForTutorial();
                    Root.Instance.resourcesController.CheckTutorialFirstSwipe();
                    Root.Instance.resourcesController.CheckTutorialSecondSwipe();

                }, 2f);

                AudioController.Instance.PlayMainThemeSound();
            }
        }

        // Entering the start screen sets both GameControl destination flags and the UI panel alpha
        // to 1 directly.
        if (uiState == GameState.start_screen)
        {
            GameControl.Instance.GoCameraToDown(null,2f);

            GameControl.Instance.isUiTargetDestinated = true;
            GameControl.Instance.isTargetDestinated = true;

            GameControl.Instance.uiPanel.alpha = 1f;
        }

        // Leaving the start screen destroys its sprite and object; this test relies on the old
        // state still being in the field.
        if (this.uiState == GameState.start_screen && uiState != GameState.start_screen)
        {
            if (GameControl.Instance.startScreen != null)
            {
                GameControl.Instance.startScreen.sprite = null;
                Destroy(GameControl.Instance.startScreen);

                Resources.UnloadUnusedAssets();
            }
        }


        this.uiState = uiState;
    }

    /// <summary>
    /// A state change with animation moves the camera up first and switches in its callback.
    /// Without animation it switches at once. A repeated state re-runs SwitchToGameAction with the
    /// caller's animation flag.
    /// </summary>
    public void SwithToGame(GameState uiState, bool withCameraAnimation = true)
    {
		if (this.uiState != uiState)
		{
			if (withCameraAnimation)
			{
                GameControl.Instance.GoCameraToUp(() =>
                {
						// Read before SwitchToGameAction replaces the field, so that only the
						// first departure from the start screen initializes the windows and resets
						// tickCount.
						bool isFirstStart = this.uiState == GameState.start_screen;
						// Uses the default withCameraAnimation = true, so the destination's own
						// camera move follows the camera-up move.
						SwitchToGameAction(uiState);
					if (isFirstStart)
					{
						InitWindows();
						GameControl.Instance.tickCount = 0;
					}
                }, 2.0f);
            }
			else
			{
				SwitchToGameAction(uiState, false);
			}
		}
		else
		{
			SwitchToGameAction(uiState, withCameraAnimation);
		}
    }

    #endregion
}
