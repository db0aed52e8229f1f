/*
 * Tests the booster, time machine, mutation, store and roulette features by driving a PlayerRun
 * with scripted text commands. Each "show" command dumps the visible UI, and PlayerRun.Shows
 * splits that output into one text per show, so the i-th entry in shows matches the i-th "show" in
 * the script. Tests that build a save by hand assign it to run.Save before calling Run. After Run
 * they read run.Save again to check what the game wrote back. The roulette chance tests also write
 * a changed game-data file into run.DataDir before the run, so the game picks those chances up at
 * start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MyProtoClasses;
using Xunit;
using Booster = MyProtoClasses.TMsg_TechnologiesController.TMsg_TemporaryBoosterItem;
using Technology = MyProtoClasses.TMsg_TechnologiesController.TMsg_TechnologyItem;

namespace ClickerClient.Tests
{
	/// <summary>
	/// Every test begins from a save built in code rather than from a fresh start, so the tutorial
	/// never gets in the way of the buttons being clicked.
	/// </summary>
	public class BoosterStoreTests
	{
		/// <summary>
		/// These are the booster state values the tests write into saves and expect to read back:
		/// Idle for a booster that is not running, and Use for one that has been activated.
		/// </summary>
		const int Idle = 1, Use = 3;

		/// <summary>
		/// A save of a player past the tutorial, with every button of the main screen shown.
		/// </summary>
		static TMsg_SavedData NewSave(int gold, params Technology[] technologies)
		{
			// lastSaveDateTime is set to now, so no offline gap is credited when the run starts
			// and gold and income start exactly at the given values.
			var save = new TMsg_SavedData
			{
				lastSaveDateTime = DateTime.UtcNow.ToBinary(),
				resourcesController = new TMsg_ResourcesController { goldCount = gold, resourceTarget = 1, currentLocationLevel = 1, currentMiniGameAttempts = 3 },
				technologiesController = new TMsg_TechnologiesController { currentMutationLevel = 1 },
				tutorialController = new TMsg_TutorialController { firstRabbitSpawned = true, firstRabbitCollected = true, firstClickedButtonTechnologies = true, firstCarrotTargetSwitch = true, secondCarrotTargetSwitch = true, catchedNeededUfoCount = true, firstClickUfoGame = true, firstTimeMachineClicked = true, timeMachindeButtonShowed = true, firstClickMainButton = true },
				additionalValues = new TMsg_AdditionalValues(),
			};
			// Technologies not listed here are simply absent from the save, so any per-second or
			// per-click income comes only from the levels passed in.
			save.technologiesController.technology_items.AddRange(technologies);
			return save;
		}

		static Booster SavedBooster(PlayerRun run, int id)
		{
			// Single throws if the save holds no booster with this id, or more than one. A test
			// therefore also fails when a booster is lost or duplicated.
			return run.Save.technologiesController.tempotary_booster_items.Single(b => b.id == id);
		}

		[Fact]
		public void ClickBoosterForGoldMakesClicksWorthFiveAndRefusesASecondActivation()
		{
			var run = new PlayerRun();
			run.Save = NewSave(10);
			// The opening "wait 1.5" gives the main screen time to appear before the first click.
			// The window clicks are each followed by a short wait so the window is open before its
			// button is clicked.
			var commands = new List<string> { "wait 1.5", "click boosterClick", "wait 0.5", "click boosterWindow/buttonActivate", "wait 0.5", "show" };
			commands.AddRange(Enumerable.Repeat("click buttonMainClicker", 10));
			commands.AddRange(new[] { "click boosterClick", "wait 0.5", "click boosterWindow/buttonActivate", "show" });

			var shows = PlayerRun.Shows(run.Run(commands));
			Assert.DoesNotContain("window uiRoot/boosterWindow", shows[0]);
			Assert.Contains("labelCarrotPerClick: +5", shows[0]);
			Assert.Contains("window uiRoot/boosterWindow", shows[1]);
			// Gold goes from 10 to 7, so one activation costs 3. The second activation, after the
			// ten taps, has to leave both the window and the gold as they were.
			Assert.Contains("labelGold: 7", shows[1]);
			var save = run.Save;
			Assert.Equal(7, save.resourcesController.goldCount);
			// Ten taps at +5 each are expected to give exactly 5 rabbits.
			Assert.Equal(5, save.resourcesController.rabbitsTotal);
			Assert.Equal(Use, SavedBooster(run, 1).state);
		}

		[Fact]
		public void PerSecondBoosterForAVideoTriplesIncomeWithoutGold()
		{
			var run = new PlayerRun();
			// A level-10 technology 2 gives 10 carrots per second. The video path has to triple
			// this to 30 while leaving gold at 0 and never opening the store.
			run.Save = NewSave(0, new Technology { id = 2, level = 10 });
			var shows = PlayerRun.Shows(run.Run(new[] { "wait 1.5", "show", "click boosterPerSec", "click boosterWindow/buttonWathcVideo", "wait 5.5", "show" }));

			Assert.Contains("labelCarrotPerSec: 10", shows[0]);
			Assert.Contains("labelCarrotPerSec: 30", shows[1]);
			Assert.Contains("window uiRoot/boosterWindow", shows[1]);
			Assert.DoesNotContain("window uiRoot/storeWindow", shows[1]);
			Assert.Equal(Use, SavedBooster(run, 2).state);
			Assert.Equal(0, run.Save.resourcesController.goldCount);
		}

		[Fact]
		public void BoosterInUseRefusesCarrotsThenRecoilsAndAReloadForGoldMakesItReady()
		{
			var run = new PlayerRun();
			var save = NewSave(6);
			save.resourcesController.resourceTarget = 3;
			save.technologiesController.targetTemporaryBoosterId = 1;
			// The booster is already in use with 8 seconds left and the carrot target set to it.
			// Waiting 8 seconds therefore lets it run out and turn into the recoiling state that
			// the second show checks.
			save.technologiesController.tempotary_booster_items.Add(new Booster { id = 1, level = 1, state = Use, carrotValue = 50, actionDateTimeEnd = DateTime.UtcNow.AddSeconds(8).ToBinary() });
			run.Save = save;
			// The "drag buttonMainClicker 300" swipe switches the target back to rabbits before
			// the reload. Gold is spent as 6 to 4 on the reload, then 4 to 1 on the next
			// activation.
			var shows = PlayerRun.Shows(run.Run(new[] { "wait 1.5", "show", "wait 8", "click boosterClick", "show", "drag buttonMainClicker 300", "click reloadBoosterWindow/buttonReloadForGold", "wait 0.5", "show",
				"click boosterClick", "show", "click boosterWindow/buttonActivate", "show" }));

			Assert.Contains("labelCarrotPerClick: +5", shows[0]);
			Assert.Contains("labelDescription: Carrot go to rabbits", shows[0]);
			Assert.Contains("labelCarrotPerClick: +1", shows[1]);
			Assert.Contains("window uiRoot/reloadBoosterWindow", shows[1]);
			Assert.Contains("labelDescription: Carrot go to temporary booster", shows[1]);
			Assert.DoesNotContain("window uiRoot/boosterWindow", shows[1]);
			Assert.DoesNotContain("window uiRoot/reloadBoosterWindow", shows[2]);
			Assert.Contains("labelGold: 4", shows[2]);
			Assert.DoesNotContain("boosterClick/timer", shows[2]);
			Assert.Contains("window uiRoot/boosterWindow", shows[3]);
			Assert.DoesNotContain("window uiRoot/reloadBoosterWindow", shows[3]);
			// Inside the boosterWindow, the lines are filtered to labels only. This proves the
			// window shows no countdown once the reload has made the booster ready.
			Assert.DoesNotContain(shows[3].Split('\n'), l => l.StartsWith("label uiRoot/boosterWindow/") && l.Contains("labelTimer"));
			Assert.Equal(1, run.Save.resourcesController.goldCount);
			Assert.Equal(Use, SavedBooster(run, 1).state);
		}

		[Fact]
		public void TapOnARecoilingBoosterChargesItWithCarrotsAndTheRemainderGoesBack()
		{
			var run = new PlayerRun();
			// A level-4 technology 1 makes each tap worth 5 carrots. So 39 taps charge the booster
			// to 195 of 200, the 40th fills it, and the 41st tap's 5 carrots return to the carrot
			// count with the target back on rabbits.
			var save = NewSave(3, new Technology { id = 1, level = 4 });
			save.technologiesController.tempotary_booster_items.Add(new Booster { id = 1, level = 1, state = Use, actionDateTimeEnd = DateTime.UtcNow.AddSeconds(2).ToBinary() });
			run.Save = save;
			// The first boosterClick opens the reload window because the 2-second run has ended.
			// Closing it leaves the target on the booster, so the taps after it charge the
			// booster.
			var commands = new List<string> { "wait 3", "click boosterClick", "wait 0.5", "click reloadBoosterWindow/buttonCloseWindow", "wait 0.5" };
			commands.AddRange(Enumerable.Repeat("click buttonMainClicker", 39));
			commands.AddRange(new[] { "show", "click buttonMainClicker", "click buttonMainClicker", "wait 0.5", "show", "click boosterClick", "show" });
			string output = run.Run(commands);

			var shows = PlayerRun.Shows(output);
			Assert.Contains("labelDescription: Carrot go to temporary booster", shows[0]);
			Assert.Contains("labelProgress: 195/200", shows[0]);
			Assert.Contains("boosterClick/timer", shows[0]);
			Assert.Contains("labelDescription: Carrot go to rabbits", shows[1]);
			Assert.DoesNotContain("boosterClick/timer", shows[1]);
			Assert.Contains("window uiRoot/boosterWindow", shows[2]);
			Assert.DoesNotContain("window uiRoot/reloadBoosterWindow", shows[2]);
			save = run.Save;
			Assert.Equal(200, SavedBooster(run, 1).carrotValue);
			Assert.Equal(1, save.resourcesController.resourceTarget);
			Assert.Equal(5, save.resourcesController.carrotCount);
		}

		[Fact]
		public void CooldownSavedWhileIdleGoesOnAfterARestart()
		{
			var run = new PlayerRun();
			var save = NewSave(0);
			DateTime end = DateTime.UtcNow.AddMinutes(5);
			// An Idle booster with a saved end time five minutes ahead must keep a timer running
			// on restart. The end time is compared exactly with the stored binary value, so a
			// restart must not recompute it.
			save.technologiesController.tempotary_booster_items.Add(new Booster { id = 1, level = 1, state = Idle, actionDateTimeEnd = end.ToBinary() });
			run.Save = save;
			var shows = PlayerRun.Shows(run.Run(new[] { "wait 1.5", "show", "click boosterClick", "wait 0.5", "show" }));

			Assert.Contains("boosterClick/timer", shows[0]);
			Assert.Contains("window uiRoot/reloadBoosterWindow", shows[1]);
			Assert.DoesNotContain("window uiRoot/boosterWindow", shows[1]);
			Assert.Equal(end, DateTime.FromBinary(SavedBooster(run, 1).actionDateTimeEnd));
		}

		[Fact]
		public void MutationResetsProgressButKeepsTotalGoldAndPremium()
		{
			var run = new PlayerRun();
			// A level-3 technology 1 and a level-1 technology 3 check that mutation resets only
			// some technologies. Technology 1 is expected to drop to 0 and technology 3 to stay at
			// 1.
			var save = NewSave(20, new Technology { id = 1, level = 3 }, new Technology { id = 3, level = 1 });
			save.resourcesController.rabbitsTotal = 600;
			save.resourcesController.rabbitsCount = 100;
			save.resourcesController.currentLocationLevel = 2;
			save.technologiesController.tempotary_booster_items.Add(new Booster { id = 1, level = 1, state = Idle, carrotValue = 100 });
			run.Save = save;
			// The steps are: open the mutation window, confirm, accept the dialog, then wait 2.5
			// seconds so the switch to the next mutation level has finished before the last show.
			var shows = PlayerRun.Shows(run.Run(new[] { "wait 1.5", "click mutationsPanel/buttonMutation", "wait 0.5", "show", "click mutationWindow/buttonMutation", "wait 0.5", "show", "click dialogWindow/buttonOk", "wait 2.5", "show" }));

			Assert.Contains("label uiRoot/mutationWindow/labelName: Quick rabbit", shows[0]);
			Assert.Contains("mutationWindow/rabbitsTotal: 600", shows[0]);
			Assert.Contains("window uiRoot/dialogWindow", shows[1]);
			Assert.DoesNotContain("window uiRoot/mutationWindow", shows[2]);
			save = run.Save;
			Assert.Equal(2, save.technologiesController.currentMutationLevel);
			Assert.Equal(new[] { 0, 1 }, save.technologiesController.technology_items.Where(t => t.id == 1 || t.id == 3).OrderBy(t => t.id).Select(t => t.level));
			Assert.Equal(0, SavedBooster(run, 1).carrotValue);
			Assert.Equal(0, save.resourcesController.rabbitsCount);
			Assert.Equal(1, save.resourcesController.currentLocationLevel);
			Assert.Equal(600, save.resourcesController.rabbitsTotal);
			Assert.Equal(20, save.resourcesController.goldCount);
		}

		[Fact]
		public void TimeMachineDialSetsHoursAndCostAndTheWarpBuysThatIncome()
		{
			var run = new PlayerRun();
			run.Save = NewSave(350, new Technology { id = 2, level = 10 });
			var commands = new List<string> { "wait 1.5", "click buttonTimeMachine" };
			float x = 0, y = 0;
			// Each step drags the dial into the middle of the next 30-degree sector, starting at
			// 15 degrees. For sector 1 the angle is 15 degrees, which gives nx = round(300·sin
			// 15°) = 78 and ny = round(300·cos 15°) = 290.
			for (int sector = 1; sector <= 12; sector++)
			{
				double angle = (sector * 30 - 15) * Math.PI / 180;
				float nx = (float)Math.Round(300 * Math.Sin(angle)), ny = (float)Math.Round(300 * Math.Cos(angle));
				// The drag takes relative offsets, so the previous point is subtracted. Invariant
				// formatting keeps the decimal point a dot whatever the culture.
				commands.Add(FormattableString.Invariant($"drag timeMachineWindow/backgroundEvents {nx - x} {ny - y}"));
				commands.Add("show");
				x = nx;
				y = ny;
			}
			commands.AddRange(new[] { "click buttonWarp", "wait 7", "show", "click buttonTimeMachine", "wait 1", "show", "click buttonWarp", "wait 7", "show" });

			var shows = PlayerRun.Shows(run.Run(commands));
			var costs = shows.Take(12).Select(s => s.Split('\n').Single(l => l.Contains("timeMachineWindow/labelCost")).Split(": ")[1]);
			// The cost reaches its cap of 150 at sector 10 and stays there, so the first warp
			// spends 150 of the 350 gold, leaving 200.
			Assert.Equal(new[] { "25", "50", "70", "90", "105", "120", "130", "140", "145", "150", "150", "150" }, costs);
			Assert.Contains("12 [-]", shows[11]);
			Assert.DoesNotContain("window uiRoot/timeMachineWindow", shows[12]);
			Assert.Contains("labelGold: 200", shows[13]);
			Assert.Contains("window uiRoot/timeMachineWindow", shows[13]);
			Assert.DoesNotContain("window uiRoot/timeMachineWindow", shows[14]);
			var resources = run.Save.resourcesController;
			Assert.Equal(50, resources.goldCount);
			// Two warps at the same dial setting each credit 43200 rabbits. The upper bound of 40
			// extra allows for the income earned during the waits in between.
			Assert.InRange(resources.rabbitsTotal, 2 * 43200, 2 * 43200 + 40);
		}

		[Fact]
		public void WarpSplitsIncomeAtABoosterEndAndLeavesItRecoilingFromThere()
		{
			var run = new PlayerRun();
			var save = NewSave(25, new Technology { id = 2, level = 10 });
			DateTime end = DateTime.UtcNow.AddSeconds(60);
			save.technologiesController.tempotary_booster_items.Add(new Booster { id = 2, level = 1, state = Use, actionDateTimeEnd = end.ToBinary() });
			run.Save = save;
			// No dial drag happens here, and the warp takes all 25 of the starting gold.
			run.Run(new[] { "wait 1.5", "click buttonTimeMachine", "click buttonWarp" });

			var resources = run.Save.resourcesController;
			Assert.Equal(0, resources.goldCount);
			// Part of the warped time falls while the booster is still running. So the total is
			// expected above 3600 by up to twice the booster's remaining 60 seconds, plus some
			// slack.
			Assert.InRange(resources.rabbitsTotal, 3600 + 2 * 40, 3600 + 2 * 60 + 20);
			var booster = SavedBooster(run, 2);
			Assert.Equal(Idle, booster.state);
			// The saved end is expected to move from the original end by 900 − 3600 seconds,
			// within one second either way.
			Assert.InRange(DateTime.FromBinary(booster.actionDateTimeEnd), end.AddSeconds(900 - 3600 - 1), end.AddSeconds(900 - 3600 + 1));
		}

		[Fact]
		public void StoreOpensOnShortGoldListsThePacksAndAnUnpaidPurchaseGivesNothing()
		{
			var run = new PlayerRun();
			run.Save = NewSave(0);
			// Activating a booster with 0 gold opens the store. buttonBuy#2 then starts a purchase
			// that fails, so no gold may be granted.
			var output = run.Run(new[] { "wait 1.5", "click boosterClick", "click boosterWindow/buttonActivate", "wait 1", "show", "click storeItemPrefab(Clone)/buttonBuy#2", "show" });

			var shows = PlayerRun.Shows(output);
			Assert.Contains("window uiRoot/storeWindow", shows[0]);
			foreach (string pack in new[] { "50", "150", "500" })
				Assert.Contains("/labelCarrotsCount: " + pack + "\n", shows[0] + "\n");
			Assert.Contains("/labelCost: gold_pack_medium", shows[0]);
			Assert.Contains("OnPurchaseFailed", output);
			Assert.DoesNotContain("window uiRoot/waitingWindow", shows[1]);
			Assert.Contains("labelGold: 0", shows[1]);
			Assert.Equal(0, run.Save.resourcesController.goldCount);
		}

		[Fact]
		public void RouletteArmDrawsAStorePackAndOneOfItsBonusesForTwelveHours()
		{
			var run = new PlayerRun();
			run.Save = NewSave(0);
			var shows = PlayerRun.Shows(run.Run(new[] { "wait 1.5", "click boosterClick", "click boosterWindow/buttonActivate", "wait 1", "drag armFrame 0 -300", "show" }));

			var resources = run.Save.resourcesController;
			// These are the bonus ids allowed for each pack id that the roulette can draw. The
			// drawn bonus must belong to the drawn pack.
			var bonuses = new Dictionary<int, int[]> { [101] = new[] { 1, 2 }, [102] = new[] { 2, 3 }, [103] = new[] { 3, 4 } };
			Assert.Contains(resources.currentRouletteBonusId, bonuses[resources.currentRouletteBonusPackId]);
			Assert.Contains("labelNextNumber: pack_id: " + resources.currentRouletteBonusPackId, shows[0]);
			// The bonus end must be about twelve hours from now. One minute of slack allows for
			// the time spent running the game.
			Assert.InRange(DateTime.FromBinary(resources.currentRouletteBonusDtEnd) - DateTime.UtcNow, TimeSpan.FromHours(12) - TimeSpan.FromMinutes(1), TimeSpan.FromHours(12));
		}

		[Fact]
		public void RouletteNeverDrawsAPackOrBonusOfZeroChance()
		{
			var run = new PlayerRun();
			var data = ProtoUtils.deserialize<TMsg_MainBase>(File.ReadAllBytes(Path.Combine(PlayerRun.RepoRoot, "ClickerClient/Resources/MainBase/main_base_update.data.bytes")), false);
			foreach (var pack in data.sale_packs.sale_packs_list)
				pack.roulette_chance = pack.id == 102 ? 1 : 0;
			var chances = data.pack_roulette_bonus_chances.records;
			chances.RemoveAll(c => c.pack_id == 102);
			foreach (int bonus in new[] { 1, 2, 3, 4 })
				chances.Add(new TMsg_PackRouletteBonusChances.TMsg_PackRouletteBonusChanceRecord { pack_id = 102, bonus_id = bonus, chance = bonus == 3 ? 0.5f : 0 });
			// The changed data is written under run.DataDir, where the game is expected to load it
			// in place of the bundled copy.
			File.WriteAllBytes(Path.Combine(run.DataDir, "main_base_update.data"), ProtoUtils.serialize(data, false, 3));
			run.Save = NewSave(0);
			run.Run(new[] { "wait 1.5", "click boosterClick", "click boosterWindow/buttonActivate", "wait 1", "drag armFrame 0 -300" });

			var resources = run.Save.resourcesController;
			Assert.Equal(102, resources.currentRouletteBonusPackId);
			Assert.Equal(3, resources.currentRouletteBonusId);
		}

		[Fact]
		public void DrawOfNothingButZeroChancesIsNull()
		{
			RandomController.RandomItemBase result;
			// One chance is zero and one is negative, so nothing can be drawn and the out result
			// has to come back null.
			RandomController.GetRandomItemByChance(new List<RandomController.RandomItemBase> { new RandomController.RandomItem(1, 0), new RandomController.RandomItem(2, -1) }, out result);
			Assert.Null(result);
		}

		[Fact]
		public void UnlimitedAttemptsPackIsOfferedAndAnUnpaidPurchaseLeavesAttemptsLimited()
		{
			var run = new PlayerRun();
			run.Save = NewSave(0);
			// The window clicks are: open the mini-game, choose unlimited attempts, then press buy
			// in the premium window. That purchase fails.
			var output = run.Run(new[] { "wait 1.5", "click buttonMiniGame", "click startMiniGameWindow/buttonBuyUnlimitedAttempts", "wait 0.5", "show", "click miniGameBuyPremiumWindow/buttonBuy", "wait 0.5", "show" });

			var shows = PlayerRun.Shows(output);
			Assert.Contains("miniGameBuyPremiumWindow/labelCost: ufo_unlimited", shows[0]);
			Assert.Contains("OnPurchaseFailed", output);
			Assert.DoesNotContain("window uiRoot/miniGameBuyPremiumWindow", shows[1]);
			Assert.Contains("window uiRoot/startMiniGameWindow", shows[1]);
			// After the failed purchase the premium window closes, the start window stays open and
			// the unlimited flag stays false.
			Assert.False(run.Save.resourcesController.isMiniGameAtteptInfinity);
		}
	}
}
