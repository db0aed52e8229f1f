// Part of the stand-in for the Unity player: the "Main" scene, built in code as Unity would load it
// from the editor: cameras, one location per location level, the NGUI root with the main screen,
// the windows and the mini-game, GameControl, ScreenUtils and GameGUI.
using ClickerClient;
using UnityEngine;
using static ClickerClient.MainBase.LocationLevelProperties;
using static SceneKit;

public static partial class MainScene
{
	/// <summary>
	/// The blank placeholder for every picture.
	/// </summary>
	static Sprite blank;

	public static void Build()
	{
		blank = new Sprite { name = "blank" };

		// First, so that GameGUI.Instance is set before the other objects wake; its fields are
		// linked at the end.
		GameGUI gui = Make(null, "gameGUI").AddComponent<GameGUI>();
		gui.defaultAvatarTexture = new Texture2D(1, 1);
		Camera mainCamera = Make<Camera>(null, "mainCamera", position: new Vector3(0, 0, -10));

		GameObject gameLocations = Make(null, "gameLocations");
		LocationLevelPropertyRecord level;
		for (int i = 1; MainBase.Instance.location_level_properties._records.TryGetValue(i, out level); i++)
		{
			BuildLocation(gameLocations, level);
		}

		// NGUI's root scales the 1920-high UI into the UI camera's orthographic size 1.
		UIRoot uiRoot = Make<UIRoot>(null, "uiRoot", r =>
		{
			r.gameObject.layer = 8;
			r.transform.localScale = Vector3.one * (2f / 1920);
		});
		UIPanel uiPanel = uiRoot.gameObject.AddComponent<UIPanel>();
		Make<Camera>(uiRoot.gameObject, "uiCamera", c =>
		{
			c.orthographicSize = 1;
			c.gameObject.AddComponent<UICamera>();
		});
		GameObject blurObject = Make(uiRoot.gameObject, "blurObject", active: false);
		Make<ScreenUtils>(null, "screenUtils", s => s.blurTransition.blurObject = blurObject);

		BuildMainUI(Make(uiRoot.gameObject, "mainUI"));
		Make(uiRoot.gameObject, "startScreenUI", active: false);
		BuildWindows(uiRoot.gameObject);
		Make<UIBubbleSpawner>(uiRoot.gameObject, "bubbleSpawner", b => b.bubblePrefab = Prefab<UIBubbleItem>("bubblePrefab").gameObject);

		GameObject miniGameContent = Make(null, "miniGameContent", active: false);
		MiniGameController miniGameController = BuildMiniGame(miniGameContent, Make(uiRoot.gameObject, "miniGameUi", active: false));
		GameObject startScreenContent = Make(null, "startScreenContent", active: false);

		// No start screen picture: the game starts on the main screen.
		GameControl gameControl = Make(null, "gameControl").AddComponent<GameControl>();
		gameControl.cameraTransform = mainCamera.transform;
		gameControl.miniGameController = miniGameController;
		gameControl.uiPanel = uiPanel;

		Link(gui, mainCamera.gameObject, gameLocations, uiRoot.gameObject, miniGameContent, startScreenContent);
	}

	/// <summary>
	/// One rabbit per slot of the level; only the first location starts shown (GameControl shows
	/// the current one).
	/// </summary>
	static void BuildLocation(GameObject parent, LocationLevelPropertyRecord level)
	{
		Make<GameLocation>(parent, "location" + level.level, l =>
		{
			l.levelUpItem = Make<LocationLevelUpItem>(l.gameObject, "levelUpItem", i => i.dimentionForUI = new Vector2(0, 150), new Vector3(0, 2));
			l.rabbits = new GameObject[level.rabbitsSlots];
			for (int i = 0; i < l.rabbits.Length; i++)
			{
				l.rabbits[i] = Make(l.gameObject, "rabbit" + (i + 1), new Vector3(i % 5 - 2, -1 - i / 5), false);
			}
		}, active: level.level == 1);
	}

	/// <summary>
	/// The main screen: the clicker, the controls that slide in as the tutorial goes on, the
	/// panels, the spawners and the monitors.
	/// </summary>
	static void BuildMainUI(GameObject mainUI)
	{
		Make<UIMainButtonSwitch>(mainUI, "buttonMainClicker", b =>
		{
			b.timerMoveControl = MoveControl(b.gameObject, "timerMoveControl", new Vector3(0, 250), 150, false);
			b.timerClick = Make<UITimer>(b.timerMoveControl.gameObject, "timerClick");
		}, new Vector3(0, -500));

		GameObject panel = Make(mainUI, "moveControlsPanel");
		Add<UIResorcesPanel>(MoveControl(panel, "resourcesPanel", new Vector3(0, 850), 1100, false).gameObject);
		MoveControl(panel, "buttonMain", new Vector3(0, -850), -1100, false);
		Make<UIWidget>(MoveControl(panel, "buttinTimeMachine", new Vector3(-440, -250), -700, true).gameObject, "buttonTimeMachine");
		Add<UIWidget>(MoveControl(panel, "buttonTechnologies", new Vector3(440, -250), 700, true).gameObject);
		Add<UIWidget>(MoveControl(panel, "buttonSettings", new Vector3(440, 700), 700, true).gameObject);
		Add<UIButton>(MoveControl(panel, "buttonMiniGame", new Vector3(-440, 0), -700, true).gameObject);
		Add<UIMutationPanel>(MoveControl(panel, "mutationsPanel", new Vector3(-440, 700), -700, true).gameObject);
		Make<UISlidePanel>(panel, "swipePanel", active: false);
		Make<FirstTechnologiesUnlock>(panel, "firstTehnologyUnlock", f => f.myAnimator = Animate(f.gameObject, "FirstTechnologiesUnlockAnimation", 2f, "OnAnimationEnd", 2f));
		Add<UIMoveControlsPanel>(panel, p => Link(p, panel));
		Add<UIMainScreenButtons>(panel, b => Link(b, panel));

		Make<UIHelpPanel>(mainUI, "helpPanel", position: new Vector3(0, 500));
		Make<UILevelUpProgressBar>(mainUI, "sliderForLevelUp", active: false);
		Make<UIBoostersPanel>(mainUI, "boosterPanel", p =>
		{
			p.boosterClick = Make<UIBoosterItem>(p.gameObject, "boosterClick", position: new Vector3(-150, 0));
			p.boosterPerSec = Make<UIBoosterItem>(p.gameObject, "boosterPerSec", position: new Vector3(150, 0));
		}, new Vector3(0, 300));
		Make<CarrotSpawner>(mainUI, "carrotSpawner", s =>
		{
			s.carrotPrefab = Prefab<CarrotUnit>("carrotPrefab", c => c.speed = 3000).gameObject;
			s.startPoint = Make(s.gameObject, "startPoint", new Vector3(0, -500)).transform;
			s.targetPoint = Make(s.gameObject, "targetPoint", new Vector3(0, 300)).transform;
		});
		Make<UIUfoSpawner>(mainUI, "ufoSpawner", u =>
		{
			u.transform1 = Make(u.gameObject, "transform1", new Vector3(-1280, 600)).transform;
			u.transform2 = Make(u.gameObject, "transform2", new Vector3(1280, 400)).transform;
			u.ufoPrefab = Prefab<UfoUnit>("ufoPrefab").gameObject;
		});
		Make<UIFirstUfoUnlock>(mainUI, "firstUfoUnlock", f => f.myAnimator = Animate(f.gameObject, "FirstUfoUnlockAnimation", 2f, "OnAnimationEnd", 2f), active: false);
		Make<UICheckSaveSynchronize>(mainUI, "checkSaveSynchronize");
		Make<UICheckSharing>(mainUI, "checkSharing");
		Make<UICheckFeedback>(mainUI, "checkFeedback");
	}

	/// <summary>
	/// A control shown at shown, that slides along one axis to hide.
	/// </summary>
	static UIMoveControl MoveControl(GameObject parent, string name, Vector3 shown, float hide, bool isHorisontal)
	{
		return Make<UIMoveControl>(parent, name, m =>
		{
			m.positionToShow = isHorisontal ? shown.x : shown.y;
			m.positionToHide = hide;
			m.isHorisontal = isHorisontal;
		}, shown);
	}
}
