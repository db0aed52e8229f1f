/*
 * Tests the core economy through scripted PlayerRun sessions: taps turning into carrots and
 * rabbits, location slots and level-ups, technology prices and purchases, rewarded videos,
 * tutorial reveals, localization, offline credit and save persistence. Most tests build a save
 * with NewSave, run a command script and then read values out of the "show" dumps with Label. They
 * also check run.Save, which holds what the game wrote when it quit. Calling Run again on the same
 * PlayerRun restarts the game on that save, and several tests rely on this to check state after a
 * restart. Game data and preferences are supplied as files in run.DataDir before the run starts.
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
	/// The technology buttons are addressed by path as Table plus a group and number. For example,
	/// Table + "001_number_002" names the second technology in the first group.
	/// </summary>
	public class EconomyTests
	{
		const string Tap = "click buttonMainClicker";
		const string Table = "tableSimpleTechnologies/technology_group_";

		/// <summary>
		/// A player who has collected the first rabbits, so the HUD and the technologies button show.
		/// </summary>
		static TMsg_SavedData NewSave(int location, double rabbits, params (int id, int level)[] technologies)
		{
			// lastSaveDateTime is set to now so the start credits no offline income. Only
			// OfflineTimeIsCreditedUpToTwoHours moves it back on purpose.
			var save = new TMsg_SavedData
			{
				lastSaveDateTime = DateTime.UtcNow.ToBinary(),
				resourcesController = new TMsg_ResourcesController { currentLocationLevel = location, rabbitsCount = rabbits, rabbitsTotal = rabbits, resourceTarget = 1, currentMiniGameAttempts = 3 },
				technologiesController = new TMsg_TechnologiesController { currentMutationLevel = 1 },
				tutorialController = new TMsg_TutorialController { firstClickMainButton = true, firstRabbitSpawned = true, firstRabbitCollected = true },
				additionalValues = new TMsg_AdditionalValues(),
			};
			// Each (id, level) pair becomes one technology item, in the order given.
			save.technologiesController.technology_items.AddRange(technologies.Select(t => new Technology { id = t.id, level = t.level }));
			return save;
		}

		static List<string> Taps(int count, params string[] before)
		{
			// The "before" commands come first and the taps after them. For example, Taps(2, "wait
			// 0.2", "show") gives wait, show, tap, tap.
			return before.Concat(Enumerable.Repeat(Tap, count)).ToList();
		}

		/// <summary>
		/// The text of the label whose path ends with name, or null.
		/// </summary>
		static string Label(string show, string name)
		{
			// Only lines that start with "label " are searched, and the first match wins. The name
			// may contain slashes, so a parent can be given to tell apart labels with the same
			// leaf name.
			string line = show.Split('\n').FirstOrDefault(l => l.StartsWith("label ") && l.Contains("/" + name + ": "));
			// The skipped length is the name plus 3, for the leading slash and the ": ". For
			// "label uiRoot/x/labelGold: 7" with name labelGold, this gives "7".
			return line == null ? null : line.Substring(line.IndexOf("/" + name + ": ") + name.Length + 3);
		}

		static int Level(TMsg_SavedData save, int id)
		{
			// Single throws unless exactly one item has the id, so this also checks that no
			// technology is lost or duplicated.
			return save.technologiesController.technology_items.Single(t => t.id == id).level;
		}

		[Fact]
		public void TapsTurnCarrotsIntoRabbitsAndFillLocationSlots()
		{
			var run = new PlayerRun();
			run.Save = NewSave(1, 0);
			// The game is expected to turn 25 taps at 1 carrot each into 2 rabbits. It should also
			// leave 5 carrots pending and 5 carrots in the location, with 2 of the 5 slots filled.
			var commands = Taps(25, "wait 1");
			commands.AddRange(new[] { "wait 0.2", "show" });

			string output = run.Run(commands);
			Assert.DoesNotContain("[Exception]", output);
			string show = PlayerRun.Shows(output)[0];
			Assert.Equal("2", Label(show, "labelRabbitsValue"));
			Assert.Equal("2/5", Label(show, "labelProgress"));
			var resources = run.Save.resourcesController;
			Assert.Equal(new double[] { 5, 2, 2, 5, 2 }, new[] { resources.carrotCount, resources.rabbitsCount, resources.rabbitsTotal, resources.locationCarrotCount, resources.filledLocationSlots });
		}

		[Fact]
		public void MutationSetsCarrotsPerRabbitAndSlotsFillUpToTheLocationSize()
		{
			var run = new PlayerRun();
			var save = NewSave(1, 0, (1, 9));
			save.technologiesController.currentMutationLevel = 2;
			run.Save = save;
			// The script goes: eight taps and a show, two taps, click location1 and a show, one
			// tap and a show. Rabbits are expected at 16, 25 and 27, and slots at 5/5, emptied to
			// 0/5 by the location click, then 2/5.
			var commands = Taps(8, "wait 1");
			commands.AddRange(Taps(2, "wait 0.2", "show"));
			commands.AddRange(Taps(1, "click location1", "wait 0.2", "show"));
			commands.AddRange(new[] { "wait 0.2", "show" });

			var shows = PlayerRun.Shows(run.Run(commands));
			Assert.Equal(new[] { "16", "25", "27" }, shows.Select(s => Label(s, "labelRabbitsValue")));
			Assert.Equal(new[] { "5/5", "0/5", "2/5" }, shows.Select(s => Label(s, "labelProgress")));
			var resources = run.Save.resourcesController;
			Assert.Equal(new double[] { 0, 0, 27 }, new[] { resources.carrotCount, resources.locationCarrotCount, resources.rabbitsTotal });

			var income = new PlayerRun();
			// With the same technology 1 plus a level-1 technology 2, six taps and one location
			// click are expected to yield 12 rabbits.
			income.Save = NewSave(1, 0, (1, 9), (2, 1));
			string show = PlayerRun.Shows(income.Run(Taps(6, "wait 1").Concat(new[] { "wait 0.2", "click location1", "wait 0.2", "show" })))[0];
			Assert.Equal("12", Label(show, "labelRabbitsValue"));
		}

		[Fact]
		public void PassiveIncomeAddsCarrotsEveryFrame()
		{
			var run = new PlayerRun();
			run.Save = NewSave(1, 0, (2, 10));

			var shows = PlayerRun.Shows(run.Run(new[] { "wait 1", "show", "wait 3", "show" }));
			Assert.Equal("10", Label(shows[0], "labelCarrotPerSec"));
			// Over 3 seconds at 10 carrots a second, rabbits are expected to rise by 3 or 4. The
			// range allows for frame timing.
			Assert.InRange(int.Parse(Label(shows[1], "labelRabbitsValue")) - int.Parse(Label(shows[0], "labelRabbitsValue")), 3, 4);
		}

		[Fact]
		public void SwipeLeftSendsCarrotsToTheNextLevelAndRightBackToRabbits()
		{
			var run = new PlayerRun();
			run.Save = NewSave(1, 0);
			// The toggle follows the finger from where it is: the first swipe, shorter than its
			// travel, comes while it still glides in from the middle.
			var commands = Taps(5, "wait 1", "drag buttonMainClicker -100");
			// After the five taps that went to the level-up target, a full 300 swipe back sends
			// the next three taps to rabbits again. Those carrots wait as 3 pending while progress
			// still shows 0/5.
			commands.AddRange(Taps(3, "wait 0.2", "show", "drag buttonMainClicker 300"));
			commands.AddRange(new[] { "wait 0.2", "show" });

			var shows = PlayerRun.Shows(run.Run(commands));
			Assert.Equal("Carrot go to new level", Label(shows[0], "labelDescription"));
			Assert.Equal("5/150", Label(shows[0], "labelProgress"));
			Assert.Equal("Carrot go to rabbits", Label(shows[1], "labelDescription"));
			Assert.Equal("0/5", Label(shows[1], "labelProgress"));
			var resources = run.Save.resourcesController;
			Assert.Equal(new double[] { 5, 3, 1 }, new[] { resources.carrotForLevelUp, resources.carrotCount, resources.resourceTarget });
		}

		[Fact]
		public void LevelUpDialogMovesTheFarmToTheNextLocation()
		{
			var run = new PlayerRun();
			var save = NewSave(1, 0);
			// The level-up counter is preset to 150, the same threshold that shows as 5/150 in the
			// swipe test, so the dialog can be offered at once.
			save.resourcesController.carrotForLevelUp = 150;
			run.Save = save;

			// The location clicks at the end check that after the move only location2 accepts
			// touches. location1 is reported as not touchable.
			string output = run.Run(new[] { "wait 1", "click levelUpItem", "wait 0.5", "show", "click dialogWindow/buttonOk", "show", "wait 2.5", "show", "click location1", "click location2" });
			var shows = PlayerRun.Shows(output);
			Assert.Contains("window uiRoot/dialogWindow", shows[0]);
			Assert.Equal("Move the farm to the next location?", Label(shows[0], "labelText"));
			Assert.Equal("0/5", Label(shows[1], "labelProgress"));
			// Right after accepting, progress still shows the old 0/5. It becomes 0/8 only once
			// the 2.5 seconds of the move have passed.
			Assert.Equal("0/8", Label(shows[2], "labelProgress"));
			Assert.Contains("not touchable: location1", output);
			Assert.DoesNotContain("not touchable: location2", output);
			Assert.Equal(2, run.Save.resourcesController.currentLocationLevel);
			Assert.Equal(0, run.Save.resourcesController.carrotForLevelUp);
		}

		[Fact]
		public void LevelThresholdReturnsTheExcessAndTheLastLocationOffersNoLevelUp()
		{
			var run = new PlayerRun();
			var save = NewSave(3, 0, (1, 9));
			save.resourcesController.resourceTarget = 2;
			// Location 3 with target 2 and 29995 carrots is 5 short of the 30000 threshold. One
			// tap at technology 1 level 9 fills it, and the surplus goes back to rabbits.
			save.resourcesController.carrotForLevelUp = 29995;
			run.Save = save;

			string output = run.Run(new[] { "wait 1", Tap, "show", "click levelUpItem", "drag buttonMainClicker -300", "wait 0.5", "show" });
			var shows = PlayerRun.Shows(output);
			Assert.Equal("Carrot go to rabbits", Label(shows[0], "labelDescription"));
			Assert.DoesNotContain("dialogWindow", shows[1]);
			var resources = run.Save.resourcesController;
			// The level-up counter must stop at exactly 30000 with the location unchanged at 3.
			// Clicking levelUpItem on this last location is expected to open no dialog.
			Assert.Equal(new double[] { 30000, 5, 5, 3 }, new[] { resources.carrotForLevelUp, resources.carrotCount, resources.locationCarrotCount, resources.currentLocationLevel });
		}

		[Fact]
		public void BuyingATechnologySpendsRabbitsAndRaisesItsLevel()
		{
			var run = new PlayerRun();
			run.Save = NewSave(1, 20);

			// The first technology costs 5 of the 20 rabbits, then shows its next price of 7 and
			// raises per-click income to +2.
			string show = PlayerRun.Shows(run.Run(new[] { "wait 1", "click buttonTechnologies", "wait 0.5", "click " + Table + "001_number_001/technologyButton", "wait 0.2", "show" }))[0];
			Assert.Equal("Level 1", Label(show, "technology_group_001_number_001/labelLevel"));
			Assert.Equal("7", Label(show, "technology_group_001_number_001/labelCost"));
			Assert.Equal("+2", Label(show, "labelCarrotPerClick"));
			Assert.Equal("15", Label(show, "labelRabbitsValue"));
			Assert.Equal(1, Level(run.Save, 1));
			Assert.Equal(15, run.Save.resourcesController.rabbitsCount);
		}

		[Fact]
		public void BuyingAnAddOnRaisesItsParentsIncomeAtOnceAndAfterARestart()
		{
			var run = new PlayerRun();
			run.Save = NewSave(3, 300, (6, 1));

			// With technology 6 at level 1 giving 25 per second, buying the add-on technology 7 is
			// expected to double the rate to 50.
			var shows = PlayerRun.Shows(run.Run(new[] { "wait 1", "show", "click buttonTechnologies", "wait 0.5", "click " + Table + "003_number_002/technologyButton", "wait 0.2", "show" }));
			Assert.Equal("25", Label(shows[0], "labelCarrotPerSec"));
			Assert.Equal("50", Label(shows[1], "labelCarrotPerSec"));
			Assert.Equal(1, Level(run.Save, 7));

			// This second Run on the same PlayerRun restarts the game from the saved state. The
			// doubled rate has to be rebuilt from the save alone.
			Assert.Equal("50", Label(PlayerRun.Shows(run.Run(new[] { "wait 1", "show" }))[0], "labelCarrotPerSec"));
		}

		[Fact]
		public void PricesRiseByInflationAndFactorsMultiplyTheSummands()
		{
			var run = new PlayerRun();
			run.Save = NewSave(2, 1000, (2, 3), (3, 2), (4, 1), (5, 2));
			string buy = "click " + Table + "001_number_001/technologyButton";

			// Technology 1 is bought three times in a row. toggleSimpleTechnologies then switches
			// tables, so shows[1] is used only for the label hidden in the first table.
			var shows = PlayerRun.Shows(run.Run(new[] { "wait 1", "click buttonTechnologies", "wait 0.5", buy, buy, buy, "wait 0.2", "show", "click toggleSimpleTechnologies", "show" }));
			string show = shows[0];
			Assert.Equal("16", Label(show, "technology_group_001_number_001/labelCost"));
			Assert.Equal("33", Label(show, "technology_group_001_number_002/labelCost"));
			Assert.Equal("20", Label(shows[1], "technology_group_001_number_003/labelCost"));
			Assert.Equal("300", Label(show, "technology_group_002_number_001/labelCost"));
			Assert.Equal("135", Label(show, "technology_group_002_number_002/labelCost"));
			Assert.Equal("+16", Label(show, "labelCarrotPerClick"));
			Assert.Equal("26", Label(show, "labelCarrotPerSec"));
			var save = run.Save;
			Assert.Equal(3, Level(save, 1));
			// The three purchases together are expected to cost 23 rabbits, taken as the gap
			// between total and current rabbits.
			Assert.Equal(save.resourcesController.rabbitsTotal - 23, save.resourcesController.rabbitsCount);
		}

		[Fact]
		public void PurchaseIsRefusedAtMaxLevelWithoutEnoughRabbitsOrBelowTheRequiredLocation()
		{
			var run = new PlayerRun();
			var save = NewSave(1, 150, (1, 9), (3, 3));
			save.resourcesController.goldCount = 100;
			run.Save = save;

			// Four purchase attempts are made, and only technology 2 is expected to rise, from 0
			// to 1. That costs 10 of the 150 rabbits. Technologies 1, 3 and 4 keep their levels
			// and the 100 gold stays untouched.
			string output = run.Run(new[] { "wait 1", "click buttonTechnologies", "wait 0.5", "click " + Table + "001_number_001/technologyButton", "click " + Table + "002_number_001/technologyButton", "click " + Table + "001_number_002/technologyButton", "click toggleSimpleTechnologies", "click tableGoldTechnologies/technology_group_001_number_003/technologyButton" });
			// No click may report "not touchable", so any refused purchase is refused by the
			// purchase rules rather than by a hidden button.
			Assert.DoesNotContain("not touchable", output);
			save = run.Save;
			Assert.Equal(new[] { 9, 1, 3, 0 }, new[] { Level(save, 1), Level(save, 2), Level(save, 3), Level(save, 4) });
			Assert.Equal(140, save.resourcesController.rabbitsCount);
			Assert.Equal(100, save.resourcesController.goldCount);
		}

		[Fact]
		public void RewardedVideoGivesTheOfferedTechnologyAFreeLevel()
		{
			var run = new PlayerRun();
			run.Save = NewSave(1, 0);
			string video = "/technologyWatchVideo";

			// Three video clicks are made and exactly two are expected to be reported as not
			// touchable. Only technology 2 gains a level, and no rabbits are spent.
			string output = run.Run(new[] { "wait 1", "click buttonTechnologies", "wait 0.5", "click " + Table + "001_number_001" + video, "click " + Table + "001_number_002" + video, "wait 5.5", "show", "click " + Table + "001_number_002" + video });
			Assert.Equal(2, output.Split("not touchable: technologyWatchVideo").Length - 1);
			Assert.Equal("Level 1", Label(PlayerRun.Shows(output)[0], "technology_group_001_number_002/labelLevel"));
			var save = run.Save;
			Assert.Equal(1, Level(save, 2));
			Assert.Equal(0, save.resourcesController.rabbitsCount);
			// The next rewarded video for a technology must become available between 160 and 180
			// seconds from now.
			Assert.InRange(DateTime.FromBinary(save.technologiesController.nextDtRewardVideoForTechnology), DateTime.UtcNow.AddSeconds(160), DateTime.UtcNow.AddSeconds(180));
		}

		[Fact]
		public void FirstRabbitsRevealTheHudStepByStep()
		{
			var run = new PlayerRun();
			// No save is assigned, so the game starts fresh. The first click on buttonTechnologies
			// must be refused because that button is still hidden.
			var commands = new List<string> { "wait 1", "show", "click buttonTechnologies" };
			commands.AddRange(Taps(15));
			// Fifteen taps yield the first rabbit. Collecting it at location1 and waiting 3
			// seconds then has to make the technologies button usable.
			commands.AddRange(new[] { "wait 0.5", "show", "click location1", "wait 3", "click buttonTechnologies", "wait 0.5", "show" });

			string output = run.Run(commands);
			var shows = PlayerRun.Shows(output);
			Assert.DoesNotContain("resourcesPanel", shows[0]);
			Assert.Contains("not touchable: buttonTechnologies", output);
			Assert.Equal("1", Label(shows[1], "resourcesPanel/labelRabbitsValue"));
			Assert.DoesNotContain("technologiesWindow", shows[1]);
			Assert.Contains("window uiRoot/technologiesWindow", shows[2]);
			var tutorial = run.Save.tutorialController;
			Assert.True(tutorial.firstClickMainButton && tutorial.firstRabbitSpawned && tutorial.firstRabbitCollected && tutorial.firstClickedButtonTechnologies);
			Assert.False(tutorial.firstCarrotTargetSwitch);
		}

		[Fact]
		public void RussianSystemLanguageOrSavedLangIdShowsRussianTexts()
		{
			string[] commands = { "wait 1", "click buttonTechnologies", "wait 0.5", "show" };
			var russian = new PlayerRun();
			russian.Save = NewSave(1, 0, (1, 1));
			// Arguments after the commands are passed to the run. Here they select Russian as the
			// system language.
			string show = PlayerRun.Shows(russian.Run(commands, "--lang", "Russian"))[0];
			Assert.Equal("Острая тяпка", Label(show, "technology_group_001_number_001/labelName"));
			Assert.Equal("Уровень 1", Label(show, "technology_group_001_number_001/labelLevel"));
			Assert.Equal("Локация 1", Label(show, "technology_group_001__separator/label"));

			var prefs = new PlayerRun();
			prefs.Save = NewSave(1, 0);
			// The file is written with BinaryWriter: an int 1, the length-prefixed string lang_id,
			// a zero byte and an int 1. The test expects this to make the game show Russian
			// without any language argument.
			using (var writer = new BinaryWriter(File.Create(Path.Combine(prefs.DataDir, "PlayerPrefs.dat"))))
			{
				writer.Write(1);
				writer.Write("lang_id");
				writer.Write((byte)0);
				writer.Write(1);
			}
			show = PlayerRun.Shows(prefs.Run(commands))[0];
			Assert.Equal("Кролик-помощник", Label(show, "technology_group_001_number_002/labelName"));
		}

		[Fact]
		public void QuitSavesAndARestartGoesOn()
		{
			var run = new PlayerRun();
			// There is no preset save, so this run starts fresh and quitting has to write the save
			// that the next Run loads.
			run.Run(Taps(23, "wait 1"));
			Assert.Equal(2, run.Save.resourcesController.rabbitsCount);

			var commands = Taps(7, "wait 1", "show");
			commands.AddRange(new[] { "wait 0.2", "show" });
			var shows = PlayerRun.Shows(run.Run(commands));
			Assert.Equal("2", Label(shows[0], "labelRabbitsValue"));
			Assert.Equal("2/5", Label(shows[0], "labelProgress"));
			Assert.Equal("3", Label(shows[1], "labelRabbitsValue"));
			Assert.Equal("3/5", Label(shows[1], "labelProgress"));
		}

		[Fact]
		public void OfflineTimeIsCreditedUpToTwoHours()
		{
			foreach (var (hours, rabbits) in new[] { (1, 3600), (10, 7200) })
			{
				var run = new PlayerRun();
				var save = NewSave(1, 0, (2, 10));
				// lastSaveDateTime is moved back by the given hours. At 10 per second, 1 hour is
				// expected to give 3600 rabbits, while 10 hours is capped at the two-hour amount
				// of 7200.
				save.lastSaveDateTime = DateTime.UtcNow.AddHours(-hours).ToBinary();
				run.Save = save;
				run.Run(new[] { "wait 1" });
				Assert.InRange(run.Save.resourcesController.rabbitsCount, rabbits, rabbits + 10);
			}
		}

		[Fact]
		public void EveryControllersStateSurvivesAQuitAndRestart()
		{
			var run = new PlayerRun();
			var save = NewSave(2, 123, (1, 4), (3, 2), (4, 3));
			var resources = save.resourcesController;
			resources.carrotCount = 3;
			resources.locationCarrotCount = 4;
			resources.filledLocationSlots = 6;
			resources.rabbitsTotal = 900;
			resources.carrotForLevelUp = 1200;
			resources.goldCount = 42;
			resources.resourceTarget = 3;
			resources.currentMiniGameAttempts = 2;
			resources.isMiniGameAtteptInfinity = false;
			resources.ufoCountCatched = 2;
			resources.currentRouletteBonusPackId = 102;
			resources.currentRouletteBonusId = 3;
			resources.currentRouletteBonusDtEnd = DateTime.UtcNow.AddHours(5).ToBinary();
			var technologies = save.technologiesController;
			technologies.currentMutationLevel = 2;
			technologies.targetTemporaryBoosterId = 1;
			technologies.tempotary_booster_items.Add(new Booster { id = 1, level = 1, state = 1, carrotValue = 120 });
			technologies.tempotary_booster_items.Add(new Booster { id = 2, level = 1, state = 3, actionDateTimeEnd = DateTime.UtcNow.AddMinutes(10).ToBinary() });
			save.tutorialController.firstCarrotTargetSwitch = true;
			save.tutorialController.catchedNeededUfoCount = true;
			save.additionalValues.isFeedbackGiven = true;
			save.additionalValues.sharedLevels.Add(2);
			save.additionalValues.sharedMutations.Add(2);
			run.Save = save;

			// Two starts in a row check that the state survives more than one save and load.
			// appStartCount is expected to be 2 afterwards.
			run.Run(new[] { "wait 1" });
			run.Run(new[] { "wait 1" });
			var back = run.Save;
			// Assert.Equivalent with strict set to true compares every member of both objects, so
			// any field dropped during save or load fails here.
			Assert.Equivalent(save.resourcesController, back.resourcesController, true);
			Assert.Equivalent(save.tutorialController, back.tutorialController, true);
			// Seven levels are expected, ordered by id, while only three technologies were saved.
			// Items for the other ids are expected to come back with level 0.
			Assert.Equal(new[] { 4, 0, 2, 3, 0, 0, 0 }, back.technologiesController.technology_items.OrderBy(t => t.id).Select(t => t.level));
			Assert.Equal(2, back.technologiesController.currentMutationLevel);
			Assert.Equal(1, back.technologiesController.targetTemporaryBoosterId);
			var boosters = back.technologiesController.tempotary_booster_items.OrderBy(b => b.id).ToList();
			Assert.Equal((1, 120.0), (boosters[0].state, boosters[0].carrotValue));
			Assert.Equal((3, technologies.tempotary_booster_items[1].actionDateTimeEnd), (boosters[1].state, boosters[1].actionDateTimeEnd));
			Assert.True(back.additionalValues.isFeedbackGiven);
			Assert.Equal(2, back.additionalValues.appStartCount);
		}

		[Fact]
		public void ResumeAfterAShortPauseGoesOnWithoutTheSplash()
		{
			var run = new PlayerRun();
			run.Save = NewSave(1, 0);

			// Pausing and resuming within 2 seconds must leave the open technologies window in
			// place.
			string show = PlayerRun.Shows(run.Run(new[] { "wait 1", "click buttonTechnologies", "wait 0.5", "pause", "wait 2", "resume", "wait 1", "show" }))[0];
			Assert.Contains("window uiRoot/technologiesWindow", show);
		}

		[Fact]
		public void GameDataFromTheDataFolderWinsUnlessTheBundledVersionIsHigher()
		{
			string[] commands = { "wait 1", "click buttonTechnologies", "wait 0.5", "show" };
			var bundled = new PlayerRun();
			bundled.Save = NewSave(1, 0);
			string output = bundled.Run(commands.Append("click toggleSimpleTechnologies").Append("show"));
			var shows = PlayerRun.Shows(output);
			string show = shows[0];
			// Six labelName entries are expected in the first technologies table of the bundled
			// data.
			Assert.Equal(6, show.Split("/labelName: ").Length - 1);
			Assert.Equal("Golden watering can", Label(shows[1], "technology_group_001_number_003/labelName"));
			Assert.Equal("Burrow lanterns", Label(show, "technology_group_003_number_002/labelName"));
			Assert.Equal("Location 3", Label(show, "technology_group_003__separator/label"));
			Assert.DoesNotContain("err_key", output);
			Assert.DoesNotContain("res_id", output);

			// The same edited name is written under version 1 and under version 0. Only the
			// version-1 file wins over the bundled data, so the label shows Diamond hoe. At
			// version 0 the bundled Sharp hoe stays.
			foreach (var (version, name) in new[] { (1, "Diamond hoe"), (0, "Sharp hoe") })
			{
				var run = new PlayerRun();
				run.Save = NewSave(1, 0);
				var data = ProtoUtils.deserialize<TMsg_MainBase>(File.ReadAllBytes(Path.Combine(PlayerRun.RepoRoot, "ClickerClient", "Resources", "MainBase", "main_base_update.data.bytes")), false);
				data.version = version;
				// Record 31 is the English text that the test expects as the name of the first
				// technology in the first group.
				data.lang_resources.list_Msg_LangResourcesRecord.Single(r => r.id == 31).EN = "Diamond hoe";
				File.WriteAllBytes(Path.Combine(run.DataDir, "main_base_update.data"), ProtoUtils.serialize(data, false, 3));
				Assert.Equal(name, Label(PlayerRun.Shows(run.Run(commands))[0], "technology_group_001_number_001/labelName"));
			}
		}
	}
}
