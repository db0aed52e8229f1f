/*
 * Boots the whole game inside the test process through Host. It sets the data and resources paths,
 * the language and the device id, registers the Splash and Main scene builders, loads Splash and
 * steps fixed 1/30-second frames. With OpenIAB.isPaidForTests set, it spins the store roulette,
 * buys two gold packs and the unlimited-attempts offer, and checks gold in memory. It then checks
 * gold and the flag again in the save file the game wrote to disk.
 */
using System.IO;
using System.Linq;
using MyProtoClasses;
using OnePF;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace ClickerClient.Tests
{
	/// <summary>
	/// Host's static fields and the Instance singletons are shared by the whole process, so this
	/// collection's tests must not run alongside others.
	/// </summary>
	[CollectionDefinition("InProcessGame", DisableParallelization = true)]
	public class InProcessGame
	{
	}

	/// <summary>
	/// The only test that runs the game in the test process: a purchase answered paid.
	/// </summary>
	[Collection("InProcessGame")]
	public class PaidPurchaseTests
	{
		/// <summary>
		/// Each step advances game time by 1/30 second, so 45 steps are 1.5 seconds.
		/// </summary>
		static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Host.Frame(1f / 30);
		}

		[Fact]
		public void PaidPurchasesCreditGoldTheRouletteBonusAndUnlimitedAttempts()
		{
			Host.persistentDataPath = Directory.CreateTempSubdirectory("clicker-paid-").FullName;
			Host.resourcesPath = Path.Combine(PlayerRun.RepoRoot, "ClickerClient", "Resources");
			Host.systemLanguage = SystemLanguage.English;
			Host.deviceUniqueIdentifier = "device-paid";
			Host.RegisterScene("Splash", SplashScene.Build);
			Host.RegisterScene("Main", MainScene.Build);
			SceneManager.LoadScene("Splash");
			Frames(45);

			// The flag is reset in finally, so a failed assertion does not leave later in-process
			// code seeing purchases as paid.
			OpenIAB.isPaidForTests = true;
			try
			{
				var resources = Root.Instance.resourcesController;
				UIStoreWindow store = GameGUI.Instance.storeWindow;
				store.Open();
				Frames(15);
				GameObject arm = store.roulette.rouletteArm.armFrame.gameObject;
				// Dragging the arm 300 units down and releasing it spins the roulette, which sets
				// both the bonus value and the pack it applies to.
				UICamera.Drag(arm, new Vector2(0, -300));
				UICamera.Release(arm);
				int bonus = resources.rouletteBonus.bonus_value;

				UIStoreItem[] items = store.content.GetComponentsInChildren<UIStoreItem>();
				// Single requires exactly one store item to carry the drawn pack.
				UIStoreItem drawn = items.Single(i => i.pack == resources.rouletteBonusPack);
				UIStoreItem other = items.First(i => i != drawn);
				UICamera.Click(drawn.buttonBuy.gameObject);
				// This holds only if gold started at zero in the fresh temporary folder: the drawn
				// pack pays its carrots plus the roulette bonus.
				Assert.Equal(drawn.pack.number_carrots + bonus, resources.Gold);
				UICamera.Click(other.buttonBuy.gameObject);
				// The second pack adds only its own carrots, so the bonus is paid once.
				Assert.Equal(drawn.pack.number_carrots + bonus + other.pack.number_carrots, resources.Gold);
				Assert.Equal(EWindowState.closed, GameGUI.Instance.waitingWindow.state);

				Assert.False(resources.MiniGameAttemptsInfinity);
				GameGUI.Instance.miniGameBuyPremiumWindow.Open();
				Frames(15);
				UICamera.Click(GameGUI.Instance.miniGameBuyPremiumWindow.buttonBuy.gameObject);

				// The save is read from disk, so the purchase must have been written out, not just
				// held in memory.
				var saved = ProtoUtils.deserialize<TMsg_SavedData>(File.ReadAllBytes(Path.Combine(Host.persistentDataPath, "saved_data.dat")), false).resourcesController;
				Assert.Equal(resources.Gold, saved.goldCount);
				Assert.True(saved.isMiniGameAtteptInfinity);
			}
			finally
			{
				OpenIAB.isPaidForTests = false;
			}
		}
	}
}
