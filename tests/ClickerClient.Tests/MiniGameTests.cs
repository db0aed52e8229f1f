/*
 * Drives the separate player process through scripted UFO and mini-game sessions, then checks two
 * things: the text its "show" commands print, and the save it writes on quitting. NewSave builds
 * the starting save that each test writes into a PlayerRun before the script runs. Label pulls one
 * label's text out of a show dump. Tests then compare those label strings with counts read back
 * from the save, such as attempts, refill times, rabbits and gold. The server tests reuse both
 * helpers through a static import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MyProtoClasses;
using Xunit;

namespace ClickerClient.Tests
{
	public class UfoTests
	{
		[Fact]
		public void CatchingTheThirdUfoUnlocksTheMiniGame()
		{
			var run = new PlayerRun();
			// Starting from two caught UFOs with the tutorial flag cleared makes the next catch
			// the third, which must both raise the count and set the flag.
			var save = MiniGameTests.NewSave(0, false);
			save.resourcesController.ufoCountCatched = 2;
			save.tutorialController.catchedNeededUfoCount = false;
			run.Save = save;
			// The mini-game button stays hidden, and so untouchable, until the unlock; the window it
			// opens then stops further UFOs.
			var commands = new List<string> { "wait 1" };
			// Each round waits 4 seconds, then tries the UFO and then the button. Together with
			// the first wait that is 1 + 16 × 4 = 65 seconds of script, which PlayerRun.Run adds
			// to its 60-second timeout for the process to quit.
			for (int i = 0; i < 16; i++)
				commands.AddRange(new[] { "wait 4", "click ufoPrefab(Clone)", "click buttonMiniGame" });
			commands.Add("show");

			string output = run.Run(commands);
			// The button clicks made before the unlock are what print this line.
			Assert.Contains("not touchable: buttonMiniGame", output);
			Assert.Contains("window uiRoot/startMiniGameWindow", PlayerRun.Shows(output)[0]);
			// Exactly three, not more, shows that the UFO clicks after the unlock caught nothing.
			Assert.Equal(3, run.Save.resourcesController.ufoCountCatched);
			Assert.True(run.Save.tutorialController.catchedNeededUfoCount);
		}
	}

	public class MiniGameTests
	{
		/// <summary>
		/// A player past the first rabbits, with 100 rabbits and 5 gold, to whom the mini-game is open.
		/// </summary>
		internal static TMsg_SavedData NewSave(int attempts, bool miniGameTutorialDone)
		{
			// The save time is the current UTC time in DateTime.ToBinary form, the same encoding
			// the refill time is read back with further down.
			return new TMsg_SavedData
			{
				lastSaveDateTime = DateTime.UtcNow.ToBinary(),
				resourcesController = new TMsg_ResourcesController { currentLocationLevel = 1, resourceTarget = 1, rabbitsCount = 100, rabbitsTotal = 100, goldCount = 5, currentMiniGameAttempts = attempts },
				technologiesController = new TMsg_TechnologiesController { currentMutationLevel = 1 },
				tutorialController = new TMsg_TutorialController { firstClickMainButton = true, firstRabbitSpawned = true, firstRabbitCollected = true, catchedNeededUfoCount = true },
				additionalValues = new TMsg_AdditionalValues { isMiniGameTutorialDone = miniGameTutorialDone },
			};
		}

		/// <summary>
		/// The text of the label whose path ends with name, or null.
		/// </summary>
		internal static string Label(string show, string name)
		{
			// Only the first matching label line counts. Matching on "/" + name lets name carry a
			// path tail such as "labelRabbitsCount/label".
			string line = show.Split('\n').FirstOrDefault(l => l.StartsWith("label ") && l.Contains("/" + name + ": "));
			// The text starts after the slash, the name, the colon and the space. For "label
			// a/labelFreeAttempts: 1" and the 17-letter name, it starts 17 + 3 characters past the
			// slash, which gives "1".
			return line == null ? null : line.Substring(line.IndexOf("/" + name + ": ") + name.Length + 3);
		}

		const string Play = "click startMiniGameWindow/buttonActive";

		[Fact]
		public void EntryWindowCountsAttemptsAndAVideoGivesThree()
		{
			var run = new PlayerRun();
			run.Save = NewSave(1, true);

			// The script opens the window with one attempt and plays it, then pauses and completes
			// the run. It then uses New Game to reach the window again with no attempts, and
			// watches a video from there.
			var shows = PlayerRun.Shows(run.Run(new[] { "wait 1", "click buttonMiniGame", "wait 0.5", "show", Play, "wait 5.5",
				"click buttonPauseEnable", "wait 0.5", "click buttonComplete", "wait 1", "click buttonNewGame", "wait 0.5", "show",
				"click startMiniGameWindow/buttonWatchVideo", "wait 5.5", "show" }));
			Assert.Contains("window uiRoot/startMiniGameWindow", shows[0]);
			Assert.Equal("1", Label(shows[0], "labelFreeAttempts"));
			Assert.Equal("x3", Label(shows[0], "labelRabbitsFactor"));
			Assert.Contains("window uiRoot/startMiniGameWindow", shows[1]);
			Assert.Equal("0", Label(shows[1], "labelFreeAttempts"));
			// The spent last attempt sets a four-hour refill, and a few seconds of play have
			// already passed, so the timer shows 3h 59m.
			Assert.Equal("3h 59m", Label(shows[1], "labelTimer"));
			Assert.Equal("3", Label(shows[2], "labelFreeAttempts"));
			Assert.Equal(3, run.Save.resourcesController.currentMiniGameAttempts);
		}

		[Fact]
		public void MiniGameRunPausesCreditsResultsAndDoublesThemForAVideo()
		{
			// Swiping right leaves the middle lane, where the first barrier after the tutorial always
			// comes; then the run goes on in the middle lane. Carrots come at random, so a run that
			// brought nothing home is played again.
			var commands = new[] { "wait 1", "click buttonMiniGame", "wait 0.5", Play, "wait 5.5",
				"swipe 200", "wait 1", "click buttonPauseEnable", "wait 0.5", "show", "click buttonContinue", "wait 1.9", "swipe -200", "wait 4",
				"click buttonPauseEnable", "wait 0.5", "click buttonComplete", "wait 2", "show",
				"click buttonDoubleResult", "wait 6", "show",
				"click buttonNewGame", "wait 0.5", "click buttonPauseEnable", "wait 0.5", "click buttonComplete", "wait 1",
				"click resultsWindow/buttonClose", "wait 5", "show" };
			var run = new PlayerRun();
			List<string> shows = null;
			// The loop plays at most four times, and stops once the first results dump shows a
			// non-zero rabbit or carrot count. The null check lets the first pass through. If all
			// four runs bring nothing, the assertion on the sum below fails.
			for (int i = 0; i < 4 && (shows == null || Label(shows[1], "labelRabbitsCount/label") == "0" && Label(shows[1], "labelCarrotsCount/label") == "0"); i++)
			{
				// The save is rewritten before every try, so each attempt starts from three
				// attempts and an undone tutorial, not from the last try's results.
				run.Save = NewSave(3, false);
				shows = PlayerRun.Shows(run.Run(commands));
			}

			Assert.Contains("window uiRoot/pauseGameWindow", shows[0]);
			Assert.Contains("window uiRoot/resultsWindow", shows[1]);
			int rabbits = int.Parse(Label(shows[1], "labelRabbitsCount/label"));
			int gold = int.Parse(Label(shows[1], "labelCarrotsCount/label"));
			Assert.True(rabbits + gold > 0);
			Assert.True(int.Parse(Label(shows[1], "labelDistance/label")) > 17);
			// The video doubles both figures shown in the results window.
			Assert.Equal((2 * rabbits).ToString(), Label(shows[2], "labelRabbitsCount/label"));
			Assert.Equal((2 * gold).ToString(), Label(shows[2], "labelCarrotsCount/label"));
			Assert.DoesNotContain("window uiRoot/resultsWindow", shows[3]);
			// Closing the results window adds the doubled rabbits to the starting 100 on the main
			// screen.
			Assert.Equal((100 + 2 * rabbits).ToString(), Label(shows[3], "labelRabbitsValue"));
			var save = run.Save;
			// Two games were played, the first one and the New Game one, so three attempts fall to
			// one. For example, 4 rabbits and 1 carrot give 108, 108, 7 and 1.
			Assert.Equal(new double[] { 100 + 2 * rabbits, 100 + 2 * rabbits, 5 + 2 * gold, 1 }, new double[] { save.resourcesController.rabbitsCount, save.resourcesController.rabbitsTotal, save.resourcesController.goldCount, save.resourcesController.currentMiniGameAttempts });
			Assert.True(save.additionalValues.isMiniGameTutorialDone);
		}

		[Fact]
		public async Task AttemptsRefillFourHoursAfterTheLastAndNeverRunOutWhenUnlimited()
		{
			string[] play = { "wait 1", "click buttonMiniGame", "wait 0.5", Play, "wait 6" };
			var last = new PlayerRun();
			last.Save = NewSave(1, true);
			var due = new PlayerRun();
			var dueSave = NewSave(0, true);
			// No attempts are left and the refill time is one minute in the past, so just starting
			// the game must refill.
			dueSave.resourcesController.nextMiniGameFreeAttemptDt = DateTime.UtcNow.AddMinutes(-1).ToBinary();
			due.Save = dueSave;
			var unlimited = new PlayerRun();
			var unlimitedSave = NewSave(2, true);
			unlimitedSave.resourcesController.isMiniGameAtteptInfinity = true;
			unlimited.Save = unlimitedSave;

			DateTime start = DateTime.UtcNow;
			// The three players run at the same time, each in its own process. Run blocks until
			// its process quits, hence Task.Run. Start is taken before any of them begins, which
			// bounds the refill time below.
			await Task.WhenAll(Task.Run(() => last.Run(play)), Task.Run(() => due.Run(new[] { "wait 2" })), Task.Run(() => unlimited.Run(play)));
			var spent = last.Save.resourcesController;
			Assert.Equal(0, spent.currentMiniGameAttempts);
			// The refill must be four hours after the moment the attempt was spent, which lies
			// somewhere between start and now.
			Assert.InRange(DateTime.FromBinary(spent.nextMiniGameFreeAttemptDt), start.AddHours(4), DateTime.UtcNow.AddHours(4));
			Assert.Equal(3, due.Save.resourcesController.currentMiniGameAttempts);
			// After the refill the time field is cleared, not just moved forward.
			Assert.False(due.Save.resourcesController.nextMiniGameFreeAttemptDtSpecified);
			// With the unlimited flag set, playing leaves the count at 2.
			Assert.Equal(2, unlimited.Save.resourcesController.currentMiniGameAttempts);
		}
	}
}
