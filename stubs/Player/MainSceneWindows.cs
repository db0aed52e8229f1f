// Part of the stand-in for the Unity player: the windows of the "Main" scene, built in code as
// Unity would load them from the editor; each is named after its GameGUI field and starts closed.
using System.Reflection;
using ClickerClient;
using UnityEngine;
using static SceneKit;

public static partial class MainScene
{
	static void BuildWindows(GameObject uiRoot)
	{
		// Left active in the scene: Init, run before its first Open, finds the separators' labels
		// among the active objects.
		Window<UITechnologiesWindow>(uiRoot, "technologiesWindow", w =>
		{
			w.technologyItemPrefabSimple = TechnologyItemPrefab("technologyItemPrefabSimple");
			w.technologyItemPrefabPremium = TechnologyItemPrefab("technologyItemPrefabPremium");
			// The code names the label's parent after the group.
			w.separatorPrefab = Prefab<UIWidget>("separatorPrefab", s => Make<UILabel>(s.gameObject, "label")).gameObject;
			w.toggleSimpleTechnologies = Make<UIToggle>(w.gameObject, "toggleSimpleTechnologies", t => t.gameObject.AddComponent<UISprite>());
			w.tableSimpleTechnologies = TechnologiesTable(w.gameObject, "tableSimpleTechnologies");
			w.tableGoldTechnologies = TechnologiesTable(w.gameObject, "tableGoldTechnologies");
		}).gameObject.SetActive(true);

		Window<UIStoreWindow>(uiRoot, "storeWindow", w =>
		{
			w.content = Make<UITable>(w.gameObject, "content").gameObject;
			w.storeItemPrefab = Prefab<UIStoreItem>("storeItemPrefab", i => i.gameObject.AddComponent<UIWidget>().height = 250).gameObject;
			w.roulette = BuildRoulette(w.gameObject);
		});

		Window<UITimeMachineWindow>(uiRoot, "timeMachineWindow", w =>
		{
			w.timeMachineItemPrefab = Prefab<UITimeMachineItem>("timeMachineItemPrefab").gameObject;
			// Its position is the dial's 0° axis.
			w.sectorsContent = Make(w.gameObject, "sectorsContent", new Vector3(0, 200));
			w.carrotPrefab = Prefab<UITimeMachineCarrotItem>("carrotPrefab", c => c.childTransform = Make<UISprite>(c.gameObject, "childTransform").transform).gameObject;
			w.randomPoints = new Transform[3];
			for (int i = 0; i < w.randomPoints.Length; i++)
			{
				w.randomPoints[i] = Make(w.gameObject, "randomPoint" + (i + 1), new Vector3(-400 + 400 * i, 700)).transform;
			}
			w.flash = Make<UITimeMachineFlash>(w.gameObject, "flash", f => f.myAnimator = Animate(f.gameObject, "TimeMachineFlashAnimation", 1f, "OnAnimationAlphaFullAction", 0.5f), active: false);
			w.shake = Make<UIShake>(w.gameObject, "shake");
		});

		// The timer counts down a booster in use, so it shows only with the active content.
		Window<UIActivateBoosterWindow>(uiRoot, "boosterWindow", w => w.timer = Make<UITimer>(w.contentActive = Make(w.gameObject, "contentActive"), "timer"));

		Window<UIMutationWindow>(uiRoot, "mutationWindow", w =>
		{
			// One point per mutation level, each with its "reached" mark as child 0.
			w.points = new Transform[MainBase.Instance.rabbit_mutation_levels._records.Count];
			for (int i = 0; i < w.points.Length; i++)
			{
				w.points[i] = Make(w.gameObject, "point" + (i + 1), new Vector3(-300 + 150 * i, -400)).transform;
				Make(w.points[i].gameObject, "reached");
			}
		});

		Window<UIStartMiniGameWindow>(uiRoot, "startMiniGameWindow", w =>
		{
			w.premiumUfo = new[] { Make(w.gameObject, "premiumUfo") };
			w.simpleUfo = new[] { Make(w.gameObject, "simpleUfo") };
		});

		Window<UIFriendsInviteWindow>(uiRoot, "friendsInviteWindow", w =>
		{
			w.friendItem = Prefab<UIFriendInviteItem>("friendItem", i => i.gameObject.AddComponent<UIWidget>()).gameObject;
			w.friendsContent = Make<UITable>(w.gameObject, "friendsContent").gameObject;
		});

		Window<UIRatingsWindow>(uiRoot, "ratingWindow", w =>
		{
			w.ratingPrefab = Prefab<UIRatingItem>("ratingPrefab", i => i.gameObject.AddComponent<UIWidget>()).gameObject;
			w.ratingContent = Make<UITable>(w.gameObject, "ratingContent").gameObject;
		});

		Window<UISocialSettings>(uiRoot, "socialSettingsWindow", w => Make<UILoginUnloginPanel>(w.gameObject, "loginUnloginPanel"));

		// Every other window GameGUI names is made of leaf widgets only.
		foreach (FieldInfo field in typeof(GameGUI).GetFields())
		{
			if (typeof(UIWindowBase).IsAssignableFrom(field.FieldType) && uiRoot.transform.Find(field.Name) == null)
			{
				Window(uiRoot, field.Name, field.FieldType);
			}
		}
	}

	static GameObject TechnologyItemPrefab(string name)
	{
		return Prefab<UITechnologyItem>(name, i =>
		{
			i.gameObject.AddComponent<UIWidget>().height = 200;
			i.gameObject.AddComponent<UIDragScrollView>();
			i.technologyButton = Make<UITechnologyButton>(i.gameObject, "technologyButton", b => b.gameObject.AddComponent<UIEventTrigger>());
		}).gameObject;
	}

	/// <summary>
	/// A vertical scroll view holding a table sorted by name; the window switches the scroll views.
	/// </summary>
	static UITable TechnologiesTable(GameObject window, string name)
	{
		GameObject scrollView = Make<UIScrollView>(window, name.Replace("table", "scroll"), s =>
		{
			s.movement = UIScrollView.Movement.Vertical;
			s.gameObject.AddComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 1000, 1400);
		}).gameObject;
		return Make<UITable>(scrollView, name, t => t.sorting = UITable.Sorting.Alphabetic);
	}

	/// <summary>
	/// The bonus wheel: an endless clipped panel whose wrap content holds the bonus items, and the
	/// arm that starts it when pulled down to armMinPosition.
	/// </summary>
	static UIRoulette BuildRoulette(GameObject storeWindow)
	{
		return Make<UIRoulette>(storeWindow, "roulette", r =>
		{
			r.scrollViewEndless = Make<UIPanelEndless>(r.gameObject, "scrollViewEndless", e => e.gameObject.AddComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 200, 300));
			r.wrapContent = Make<UIMyWrapContent>(r.scrollViewEndless.gameObject, "wrapContent", c => c.itemSize = 100);
			r.bonusItemPrefab = Prefab<UIRouletteBonusItem>("bonusItemPrefab", b => b.spritePrefx = "roulette_item_").gameObject;
			r.rouletteArm = Make<UIRouletteArm>(r.gameObject, "rouletteArm", a =>
			{
				a.armMinPosition = -200;
				a.rouletteItem = Make<UIRouletteBonusItem>(a.gameObject, "rouletteItem", b => b.spritePrefx = "roulette_item_");
				a.bonusScaleAnimator = Animate(a.rouletteItem.gameObject, "BonusItemAnimation", 0.5f, "OnScaleAnimationEnd", 0.5f);
			}, new Vector3(400, 0));
		}, new Vector3(0, -500));
	}
}
