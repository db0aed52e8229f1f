// Stand-in for the Unity player: the splash scene, built in code. The services kept across scenes
// each get a root object named after their component, in the order they must wake (Log first,
// Root before the others use it, SocialNetworkController before Connection.Start reads it).
// A reload through the splash screen finds them alive and makes only the SplashScreen again.
using System.Collections.Generic;
using UnityEngine;

public static class SplashScene
{
	public static void Build()
	{
		if (Root.Instance == null)
		{
			Log log = Kept<Log>();
			log.consoleMasks = new List<LogMask>();
			log.fileMasks = new List<LogMask>();
			log.isWriteToConsole = true;
			log.isWriteToFile = true;
			log.isFlushToDisc = true;
			log.isAlwaysWriteError = true;

			Kept<Root>();
			Kept<SocialNetworkController>();
			Kept<Connection>();
			Kept<ClientLogs>();
			Kept<AudioController>();
			Kept<PurchasesController>();
			Kept<RewardsController>();
		}

		new GameObject("SplashScreen").AddComponent<SplashScreen>();
	}

	static T Kept<T>() where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		Object.DontDestroyOnLoad(go);
		return go.AddComponent<T>();
	}
}
