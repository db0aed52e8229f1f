/*
 * Runs the player against the game-server process and against scripted social accounts. Each test
 * checks the requests the server logs, the labels in show dumps, and the files left in the data
 * folder: the save, PlayerPrefs.dat, and the achievement and friends caches. Post and Account talk
 * to the server directly over HTTP, so accounts and server saves exist before the player starts.
 * Device rebuilds the id that PlayerRun passes, so server log lines can be matched. WritePrefs and
 * Prefs preset and read PlayerPrefs.dat, and SettingsTests reuses the reader.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MyProtoClasses;
using Xunit;
using static ClickerClient.Tests.MiniGameTests;

namespace ClickerClient.Tests
{
	public class ServerTests
	{
		/// <summary>
		/// This matches the --device-id that PlayerRun.Run builds from the data folder's name, so a
		/// direct login here lands on the player's own account.
		/// </summary>
		internal static string Device(PlayerRun run)
		{
			return "device-" + Path.GetFileName(run.DataDir);
		}

		/// <summary>
		/// Byte arrays go as file parts named "name.dat", and everything else goes as its ToString
		/// text. The action and device id travel in the query string. The reply is unwrapped from
		/// the server response envelope, and only its proto_data is returned.
		/// </summary>
		static byte[] Post(PlayerRun.Server server, string action, string device, params (string name, object value)[] fields)
		{
			var form = new MultipartFormDataContent();
			foreach (var (name, value) in fields)
			{
				if (value is byte[] bytes)
					form.Add(new ByteArrayContent(bytes), name, name + ".dat");
				else
					form.Add(new StringContent(value.ToString()), name);
			}
			using (var http = new HttpClient())
				return ProtoUtils.deserialize<TMsg_ServerResponse>(http.PostAsync(server.Url + "service.aspx?action=" + action + "&device_unique_id=" + device, form).Result.Content.ReadAsByteArrayAsync().Result, false).proto_data;
		}

		/// <summary>
		/// Logs in to the server as the device, with social ids such as ("vk_id", "222"), and returns
		/// the account's user id; a save becomes the account's server save.
		/// </summary>
		internal static int Account(PlayerRun.Server server, string device, TMsg_SavedData save, params (string name, object value)[] ids)
		{
			// The login always carries an empty serialized device info next to any social ids. The
			// user id and session key it returns authorize the save upload.
			var login = ProtoUtils.deserialize<TMsg_LoginResponse>(Post(server, "login", device, ids.Append(("device_info", ProtoUtils.serialize(new TMsg_DeviceInfo(), false, 3))).ToArray()), false);
			if (save != null)
				Post(server, "save_game_data", device, ("user_id", login.user_id), ("session_key", login.session_key), ("game_data", ProtoUtils.serialize(save, false, 3)));
			return login.user_id;
		}

		/// <summary>
		/// Gold 77 and location level 2 differ from the local save's 5 and 1, so the sync window
		/// shows values that can be told apart.
		/// </summary>
		static TMsg_SavedData ServerSave(double rabbitsTotal)
		{
			var save = NewSave(3, false);
			save.resourcesController.rabbitsTotal = rabbitsTotal;
			save.resourcesController.goldCount = 77;
			save.resourcesController.currentLocationLevel = 2;
			return save;
		}

		[Fact]
		public void DeviceLoginOpensTheSessionThatLoadsTheSave()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = new PlayerRun();
				run.Save = NewSave(3, false);

				run.Run(new[] { "wait 2" }, "--service-url", server.Url);
				// The user id is taken from the server's log. If the login line is missing, the
				// group is empty and the comparison with the save below fails.
				string userId = Regex.Match(server.Output, "login device_unique_id=" + Device(run) + ": success user_id=(\\d+)").Groups[1].Value;
				Assert.Contains("load_game_data device_unique_id=" + Device(run) + ": success user_id=" + userId + " no save", server.Output);
				Assert.Equal(userId, run.Save.lastLoggedinUserId.ToString());
			}
		}

		[Fact]
		public void LoginThatFoundNoServerIsRetriedUntilItAnswers()
		{
			int port = PlayerRun.Server.FreePort();
			var run = new PlayerRun();
			run.Save = NewSave(3, false);

			// Nothing listens on the port yet, so the first login fails. The server starts on that
			// port after 5 seconds, and the 16-second script gives the player time to retry.
			var player = Task.Run(() => run.Run(new[] { "wait 16" }, "--service-url", "http://127.0.0.1:" + port + "/"));
			Thread.Sleep(5000);
			using (var server = new PlayerRun.Server(port))
			{
				// Reading Result waits until the player has quit.
				Assert.Contains("Connection.LoginResponse() Error: response_error", player.Result);
				Assert.Contains("load_game_data device_unique_id=" + Device(run) + ": success", server.Output);
			}
		}

		[Fact]
		public void ClientLogsReachTheServer()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = new PlayerRun();
				run.Save = NewSave(3, false);

				run.Run(new[] { "wait 7" }, "--service-url", server.Url);
				Match pack = Regex.Match(server.Output, "add_client_logs device_unique_id=" + Device(run) + ": success took (\\d+) records");
				Assert.True(pack.Success);
				// The pack must hold at least two records.
				Assert.True(int.Parse(pack.Groups[1].Value) >= 2);
			}
		}

		[Fact]
		public void ChoosingTheServerSaveReloadsItThroughTheSplash()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = new PlayerRun();
				run.Save = NewSave(3, false);
				Account(server, Device(run), ServerSave(5000));

				var shows = PlayerRun.Shows(run.Run(new[] { "wait 3", "show", "click synchronizationWindow/buttonUseServer", "wait 3", "show" }, "--service-url", server.Url));
				Assert.Contains("window uiRoot/synchronizationWindow", shows[0]);
				// The window shows the local save as 100 rabbits and 5 gold, and the server save
				// as 5000 rabbits, formatted "5K", with 77 gold and the name of level 2.
				Assert.Equal(new[] { "100", "5", "5K", "77", "Carrot field" }, new[] { "labelLocalTotalRabbits", "labelLocalGold", "labelServerTotalRabbits", "labelServerGold", "labelServerLocationLevelName" }.Select(l => Label(shows[0], l)));
				Assert.DoesNotContain("synchronizationWindow", shows[1]);
				Assert.Equal("77", Label(shows[1], "labelGold"));
				var resources = run.Save.resourcesController;
				Assert.Equal(new double[] { 5000, 77, 2 }, new double[] { resources.rabbitsTotal, resources.goldCount, resources.currentLocationLevel });

				// A second start has matching saves on both sides, so the choice is not offered
				// again.
				Assert.DoesNotContain("synchronizationWindow", run.Run(new[] { "wait 3", "show" }, "--service-url", server.Url));
			}
		}

		[Fact]
		public void ChoosingTheLocalSaveUploadsIt()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = new PlayerRun();
				run.Save = NewSave(3, false);
				int userId = Account(server, Device(run), ServerSave(5000));

				run.Run(new[] { "wait 3", "click synchronizationWindow/buttonUseLocal", "wait 1" }, "--service-url", server.Url);
				// The upload reuses the account created above and carries the local total of 100.
				Assert.Contains("save_game_data device_unique_id=" + Device(run) + ": success user_id=" + userId + " rabbits_total=100", server.Output);
				Assert.Equal(100, run.Save.resourcesController.rabbitsTotal);

				Assert.DoesNotContain("synchronizationWindow", run.Run(new[] { "wait 3", "show" }, "--service-url", server.Url));
			}
		}

		[Fact]
		public void GoingToTheBackgroundUploadsTheSaveThatASecondDeviceCanTake()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = new PlayerRun();
				run.Save = NewSave(3, false);
				var commands = new List<string> { "wait 3" };
				// Thirty clicks push the total past the starting 100, and pause then resume is
				// what sends the save.
				commands.AddRange(Enumerable.Repeat("click buttonMainClicker", 30));
				commands.AddRange(new[] { "wait 1", "pause", "resume", "wait 2" });
				run.Run(commands, "--service-url", server.Url);
				double rabbits = run.Save.resourcesController.rabbitsTotal;
				Assert.True(rabbits > 100);
				// On a fresh server the first account gets user id 1.
				Assert.Contains("save_game_data device_unique_id=" + Device(run) + ": success user_id=1 rabbits_total=" + rabbits, server.Output);

				var second = new PlayerRun();
				// A new data folder with the first player's device id acts as a second device: it
				// finds the server save with more rabbits and takes it.
				var shows = PlayerRun.Shows(second.Run(new[] { "wait 3", "show", "click synchronizationWindow/buttonUseServer", "wait 3" }, "--service-url", server.Url, "--device-id", Device(run)));
				Assert.Contains("window uiRoot/synchronizationWindow", shows[0]);
				Assert.Equal(rabbits, second.Save.resourcesController.rabbitsTotal);
			}
		}

		[Fact]
		public void SaveChoiceIsOfferedOnlyWhenTheServerHasMoreRabbits()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = new PlayerRun();
				run.Save = NewSave(3, false);
				// Equal totals of 100 must not raise the window, while a server total of 101 must.
				Account(server, Device(run), ServerSave(100));
				string same = run.Run(new[] { "wait 3", "show" }, "--service-url", server.Url);
				Account(server, Device(run), ServerSave(101));
				string more = run.Run(new[] { "wait 3", "show" }, "--service-url", server.Url);

				// This log line comes from the first run, whose server save matched the local 100.
				Assert.Contains("load_game_data device_unique_id=" + Device(run) + ": success user_id=1 rabbits_total=100", server.Output);
				Assert.DoesNotContain("synchronizationWindow", same);
				Assert.Contains("window uiRoot/synchronizationWindow", more);
			}
		}

		[Fact]
		public void LogPrintsTimedLinesToTheConsole()
		{
			var run = new PlayerRun();

			string output = run.Run(new[] { "wait 0.5" });
			// Each line carries its level in brackets and a time of day with milliseconds, then
			// the method and the message.
			Assert.Matches(@"\[Log\] \d{1,2}:\d\d:\d\d:\d\d\d MainBase\.SetLanguage\(\) Set language complete\. new_lang_id: 2 old_lang_id: 0", output);
			// No --service-url is given, so the login fails and its warning and error show the
			// other two levels.
			Assert.Matches(@"\[Warning\] \d{1,2}:\d\d:\d\d:\d\d\d Connection\.LoginResponse\(\) Error: response_error", output);
			Assert.Matches(@"\[Error\] \d{1,2}:\d\d:\d\d:\d\d\d Connection\.RequestEnumerator\(\) ", output);
		}
	}

	public class SocialTests
	{
		/// <summary>
		/// The --account value is an id and a display name joined by a colon. The VK profile test
		/// appends a picture URL as a third part.
		/// </summary>
		const string Vk = "12345:Ivan Petrov";
		const string OpenSocial = "click settingsWindow/buttonSettings";

		static readonly string[] OpenSettings = { "wait 1", "click moveControlsPanel/buttonSettings", "wait 0.5" };

		/// <summary>
		/// The layout is an Int32 count, then for each entry a length-prefixed key, a type byte and
		/// the value. Here the type byte is always 0, an Int32. The file is replaced, so only these
		/// prefs exist.
		/// </summary>
		internal static void WritePrefs(PlayerRun run, params (string key, int value)[] prefs)
		{
			using (var writer = new BinaryWriter(File.Create(Path.Combine(run.DataDir, "PlayerPrefs.dat"))))
			{
				writer.Write(prefs.Length);
				foreach (var (key, value) in prefs)
				{
					writer.Write(key);
					writer.Write((byte)0);
					writer.Write(value);
				}
			}
		}

		internal static Dictionary<string, object> Prefs(PlayerRun run)
		{
			var prefs = new Dictionary<string, object>();
			using (var reader = new BinaryReader(File.OpenRead(Path.Combine(run.DataDir, "PlayerPrefs.dat"))))
			{
				for (int n = reader.ReadInt32(); n > 0; n--)
					prefs[reader.ReadString()] = reader.ReadByte() == 0 ? reader.ReadInt32() : (object)reader.ReadSingle();
			}
			return prefs;
		}

		/// <summary>
		/// A player whose VK link is kept from an earlier session.
		/// </summary>
		static PlayerRun VkPlayer()
		{
			var run = new PlayerRun();
			run.Save = NewSave(3, false);
			// The link flag is preset, so the player starts already linked to VK without going
			// through the login UI.
			WritePrefs(run, ("is_vk_linked", 1));
			return run;
		}

		[Fact]
		public void GoogleSignInLogsInWithTheGoogleIdUntilSignOut()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = new PlayerRun();
				run.Save = NewSave(3, false);
				string[] google = { "--service-url", server.Url, "--account", "g-777:Gina", "--platform", "Android" };

				string output = run.Run(OpenSettings.Concat(new[] { OpenSocial, "wait 0.5", "click loginUnloginPanel/loginAndroid", "wait 1" }), google);
				Assert.Contains("Authenticate result: True", output);
				// Both the startup device login and the Google login resolve to account 1.
				Assert.Equal(2, Regex.Matches(server.Output, "login device_unique_id=" + ServerTests.Device(run) + ": success user_id=1").Count);
				// Another device logging in with the Google id reaches the same account, which
				// shows the id was stored.
				Assert.Equal(1, ServerTests.Account(server, "another-device", null, ("user_id", "g-777")));
				Assert.Equal(1, Prefs(run)["is_social_linked"]);

				output = run.Run(OpenSettings.Concat(new[] { OpenSocial, "wait 0.5", "click loginUnloginPanel/unloginAndroid", "wait 0.5" }), google);
				// The linked account signs in again at start before logging out. A missing sign-in
				// line gives -1, which also fails the range.
				Assert.InRange(output.IndexOf("Authenticate result: True"), 0, output.IndexOf("Connection.Logout()"));
				Assert.DoesNotContain("not touchable", output);
				Assert.Equal(0, Prefs(run)["is_social_linked"]);
			}
		}

		[Fact]
		public void TenTechnologyLevelsReportAnAchievementAfterGoogleSignIn()
		{
			var run = new PlayerRun();
			var save = NewSave(3, false);
			// A thousand rabbits pay for one level, taking technology 1 from 9 to 10.
			save.resourcesController.rabbitsCount = 1000;
			save.technologiesController.technology_items.Add(new TMsg_TechnologiesController.TMsg_TechnologyItem { id = 1, level = 9 });
			run.Save = save;
			// The preset link makes the account sign in at start, so the achievement can be
			// reported without the UI.
			WritePrefs(run, ("is_social_linked", 1));

			run.Run(new[] { "wait 1", "click buttonTechnologies", "wait 0.5", "click tableSimpleTechnologies/technology_group_001_number_001/technologyButton", "wait 0.5" }, "--account", "g-777:Gina");
			Assert.Equal(10, run.Save.technologiesController.technology_items.Single(t => t.id == 1).level);
			var achievements = ProtoUtils.deserialize<TMsg_AchievmentsSavedData>(File.ReadAllBytes(Path.Combine(run.DataDir, "achievments.dat")), false);
			Assert.Equal(100, achievements.records.Single(r => r.id == "ACHIEVEMENT_FARMER_BEGINNER_ID").progress);
		}

		[Theory]
		[InlineData("VK", "vk_id")]
		[InlineData("FB", "fb_id")]
		[InlineData("OK", null)]
		public void LinkingANetworkReportsItsIdAndKeepsTheLink(string network, string idField)
		{
			using (var server = new PlayerRun.Server())
			{
				var run = new PlayerRun();
				run.Save = NewSave(3, false);

				run.Run(OpenSettings.Concat(new[] { OpenSocial, "wait 0.5", "click loginUnloginPanel/buttonLogin" + network, "wait 1" }), "--service-url", server.Url, "--account", Vk);
				Assert.Contains("update_sn_auth_info device_unique_id=" + ServerTests.Device(run) + ": success user_id=1", server.Output);
				// The pref key is built from the network in lower case, for example is_fb_linked.
				Assert.Equal(1, Prefs(run)["is_" + network.ToLower() + "_linked"]);
				if (idField != null)
					Assert.Equal(1, ServerTests.Account(server, "another-device", null, (idField, "12345")));
			}
		}

		[Fact]
		public void VkProfileShowsTheNicknameAndThePicture()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = VkPlayer();

				// The picture URL points at an image the server serves, and the avatar must be
				// loaded from it as an 8x8 texture.
				var shows = PlayerRun.Shows(run.Run(OpenSettings.Concat(new[] { OpenSocial, "wait 0.5", "show" }), "--account", Vk + ":" + server.Url + "images/shared_images/location_level_2.jpg"));
				Assert.Equal("Ivan Petrov", Label(shows[0], "loginUnloginPanel/labelUserName"));
				Assert.Contains("texture uiRoot/socialSettingsWindow/loginUnloginPanel/userAvatar/texture: 8x8", shows[0]);
			}
		}

		[Fact]
		public void UnlinkingLogsOutOfEveryNetwork()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = VkPlayer();
				run.Run(new[] { "wait 1" }, "--service-url", server.Url, "--account", Vk);
				// Before unlinking, the VK id leads to account 1.
				Assert.Equal(1, ServerTests.Account(server, "first-device", null, ("vk_id", "12345")));

				run.Run(OpenSettings.Concat(new[] { OpenSocial, "wait 0.5", "click loginUnloginPanel/unloginVK", "wait 1" }), "--service-url", server.Url, "--account", Vk);
				// After unlinking, the same VK id gives a different account, so the server dropped
				// the link.
				Assert.NotEqual(1, ServerTests.Account(server, "second-device", null, ("vk_id", "12345")));
				Assert.Equal(0, Prefs(run)["is_vk_linked"]);
				// Once unlinked, a restart no longer fetches VK user info.
				Assert.DoesNotContain("GetUserVkInfo()", run.Run(new[] { "wait 1" }, "--service-url", server.Url, "--account", Vk));
			}
		}

		[Fact]
		public void FriendsRatingShowsPlayingFriendsAndInvitesTheOthers()
		{
			using (var server = new PlayerRun.Server())
			{
				var friendSave = NewSave(3, false);
				friendSave.resourcesController.rabbitsTotal = 777;
				// Friend 222 has an account with 777 rabbits, while friend 333 has none, so only
				// 333 should be offered an invite.
				ServerTests.Account(server, "friend-device", friendSave, ("vk_id", "222"));
				var run = VkPlayer();

				string output = run.Run(OpenSettings.Concat(new[] { "click settingsWindow/buttonRatings", "wait 1.5", "show",
					"click ratingWindow/buttonInviteFriend", "wait 1", "show", "click friendItem(Clone)/buttonInvite", "wait 0.5" }), "--service-url", server.Url, "--account", Vk, "--friends", "222:Anna Smirnova,333:Oleg Ivanov");
				var shows = PlayerRun.Shows(output);
				// The playing friend ranks first with 777, and the player's own row is second with
				// 100.
				Assert.Equal(new[] { "1", "Anna Smirnova", "777", "2", "Я", "100" }, new[] { "ratingPrefab_000/labelPlace", "ratingPrefab_000/labelName", "ratingPrefab_000/labelRabbitsTotal", "ratingPrefab_001/labelPlace", "ratingPrefab_001/labelName", "ratingPrefab_001/labelRabbitsTotal" }.Select(l => Label(shows[0], l)));
				Assert.DoesNotContain("Oleg Ivanov", shows[0]);
				Assert.Contains("window uiRoot/friendsInviteWindow", shows[1]);
				Assert.Equal("Oleg Ivanov", Label(shows[1], "friendItem(Clone)/labelName"));
				Assert.DoesNotContain("not touchable", output);
				Assert.DoesNotContain("unknown object", output);
				Assert.DoesNotContain("VkOnAppSendRequest() error", output);
				// The friend's total is also cached on disk.
				var cached = ProtoUtils.deserialize<TMsg_FriendsInfoList>(File.ReadAllBytes(Path.Combine(run.DataDir, "friends_info.dat")), false);
				Assert.Equal(777, cached.items.Single(f => f.id == "222").rabbits_total);
			}
		}

		[Fact]
		public void RatingsSeenBeforeLinkingOfferTheInviteOnceLinked()
		{
			var run = new PlayerRun();
			run.Save = NewSave(3, false);

			// The rating window is opened once before linking. The invite is then tried after
			// linking, and it must still be touchable.
			string output = run.Run(OpenSettings.Concat(new[] { "click settingsWindow/buttonRatings", "wait 1", "click ratingWindow/buttonCloseWindow", "wait 1",
				OpenSocial, "wait 0.5", "click loginUnloginPanel/buttonLoginVK", "wait 1", "click socialSettingsWindow/buttonCloseWindow", "wait 1",
				"click settingsWindow/buttonRatings", "wait 1", "click ratingWindow/buttonInviteFriend", "wait 1", "show" }), "--account", Vk, "--friends", "333:Oleg Ivanov");
			Assert.DoesNotContain("not touchable", output);
			Assert.Contains("window uiRoot/friendsInviteWindow", PlayerRun.Shows(output)[0]);
		}

		[Fact]
		public void VkGroupsAreJoinedThenVisited()
		{
			var run = VkPlayer();

			string output = run.Run(OpenSettings.Concat(new[] { OpenSocial, "wait 0.5", "click loginUnloginPanel/buttonOficialGroupTwice", "wait 0.5", "show",
				"click socialVKGroups/buttonOurGroup", "wait 0.5", "click socialVKGroups/buttonOurGroup", "wait 0.5" }), "--account", Vk);
			Assert.Contains("window uiRoot/socialVKGroups", PlayerRun.Shows(output)[0]);
			int joined = output.IndexOf("VkGroupJoinCallback() User joined to group.");
			// The group is joined before the later click opens its page. A missing join line gives
			// -1, which fails the range.
			Assert.InRange(joined, 0, output.IndexOf("[OpenURL] https://vk.com/example_group"));
		}

		[Fact]
		public void LevelUpOffersToShareTheNewLocationPicture()
		{
			using (var server = new PlayerRun.Server())
			{
				var run = VkPlayer();
				var save = run.Save;
				// A low carrot goal makes the level-up available at once. The prefs live in a
				// separate file, so rewriting the save keeps the VK link.
				save.resourcesController.carrotForLevelUp = 150;
				run.Save = save;

				string output = run.Run(new[] { "wait 2", "click levelUpItem", "wait 0.5", "click dialogWindow/buttonOk", "wait 5", "show", "click sharingWindow/buttonShare", "wait 1" }, "--service-url", server.Url, "--account", Vk);
				string show = PlayerRun.Shows(output)[0];
				Assert.Contains("window uiRoot/sharingWindow", show);
				Assert.Equal("New location!", Label(show, "labelTitle"));
				Assert.Equal("My rabbit farm has grown: welcome to Carrot field!", Label(show, "labelSharingText"));
				// The server log shows the level 2 picture was sent for sharing.
				Assert.Contains("shared image location_level_2: sent", server.Output);
				Assert.Contains("VkOnShareFinished() Succesfully finished sharing", output);
				Assert.Equal(2, run.Save.resourcesController.currentLocationLevel);
				Assert.Contains(2, run.Save.additionalValues.sharedLevels);
			}
		}
	}

	public class SettingsTests
	{
		[Fact]
		public void RateAppPromptAfterFiveStartsOpensTheStore()
		{
			var run = new PlayerRun();
			var save = NewSave(3, false);
			// This start counts as the fifth, which brings the rate prompt after about 12 seconds.
			save.additionalValues.appStartCount = 4;
			run.Save = save;

			string output = run.Run(new[] { "wait 12.5", "show", "click buttonSendFeedback", "wait 0.5" });
			Assert.Contains("window uiRoot/feedBackWindow", PlayerRun.Shows(output)[0]);
			Assert.Contains("[OpenURL] market://details?id=", output);
			var values = run.Save.additionalValues;
			Assert.Equal(5, values.appStartCount);
			Assert.True(values.isFeedbackShowed_appStart_1);
			Assert.True(values.isFeedbackGiven);
		}

		[Fact]
		public void SoundTogglesAreKeptAcrossARestart()
		{
			var run = new PlayerRun();
			run.Save = NewSave(3, false);
			string[] openSounds = { "wait 1", "click moveControlsPanel/buttonSettings", "wait 0.5", "click settingsWindow/buttonSounds", "wait 0.5", "show" };

			// Toggling music leaves music at 0 and effects at 1. The second run is a new process
			// on the same folder, and it toggles effects while music stays 0 from the first.
			string show = PlayerRun.Shows(run.Run(openSounds.Append("click soundsWindow/buttonMusic"))).Single();
			Assert.Contains("window uiRoot/settingsWindow", show);
			Assert.Contains("window uiRoot/soundsWindow", show);
			Assert.Equal(new object[] { 0f, 1f }, new[] { Prefs("music_volume"), Prefs("effects_volume") });
			run.Run(openSounds.Append("click soundsWindow/buttonSounds"));
			Assert.Equal(new object[] { 0f, 0f }, new[] { Prefs("music_volume"), Prefs("effects_volume") });

			object Prefs(string key) => SocialTests.Prefs(run)[key];
		}
	}
}
