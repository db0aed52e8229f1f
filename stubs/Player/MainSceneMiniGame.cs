// Part of the stand-in for the Unity player: the mini-game of the "Main" scene, built in code as
// Unity would load it from the editor: the controller with its craft, tutorial item and item
// prefabs under miniGameContent, its labels and pause buttons under miniGameUi.
using UnityEngine;
using static SceneKit;

public static partial class MainScene
{
	static MiniGameController BuildMiniGame(GameObject miniGameContent, GameObject miniGameUi)
	{
		return Make<MiniGameController>(miniGameContent, "miniGameController", c =>
		{
			c.stepSettings = new MiniGameController.StepSettings[0];
			c.content = Make(c.gameObject, "content");
			// Items fall past the craft in the content's space.
			c.ufoItem = Make<MiniGameUfo>(c.content, "ufoItem", position: new Vector3(0, -600));
			c.tutorialItem = Make<MiniGameTutorialItem>(c.content, "tutorialItem", t => t.ignoreCollisions = true, new Vector3(0, 300));
			c.carrotPrefab = Prefab<MiniGameGoldCarrot>("carrotPrefab").gameObject;
			c.goldCarrotPrefab = Prefab<MiniGameGoldCarrot>("goldCarrotPrefab").gameObject;
			c.barrierPrefab = Prefab<MiniGameBarrier>("barrierPrefab", b => b.gameObject.AddComponent<SpriteRenderer>()).gameObject;
			c.movingBarrierPrefab = Prefab<MiniGameMovingBarrier>("movingBarrierPrefab", b =>
			{
				b.audioSource = b.gameObject.AddComponent<AudioSource>();
				b.spriteAnimation = Make<SpriteRendererAnimation>(b.gameObject, "spriteAnimation", a => a.frames = new[] { blank });
			}).gameObject;
			c.roadPrefab = Prefab<MiniGameRoadPart>("roadPrefab", r => r.spriteSeparators = new[] { blank }).gameObject;
			Fill(c, miniGameUi);
		});
	}
}
