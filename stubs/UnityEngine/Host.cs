// Stand-in for the Unity engine: the controls of the program that hosts the engine (settings,
// scenes, the frame loop, input, the live objects).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");
		public static string resourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static SystemLanguage? systemLanguage;
		public static string deviceUniqueIdentifier;
		public static int screenWidth = 1080;
		public static int screenHeight = 1920;
		public static float screenDpi = 480f;
		public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
		public static NetworkReachability? internetReachability;

		/// <summary>
		/// Where Debug and Application print, one line each: "[Level] message".
		/// </summary>
		public static TextWriter log = Console.Out;

		/// <summary>
		/// Set by Application.Quit.
		/// </summary>
		public static bool quitRequested { get; internal set; }

		public static Vector3 mousePosition;

		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static Scene activeScene;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static string pendingScene;

		/// <summary>
		/// build creates the scene's objects; they get positive instance ids and wake once it
		/// returns.
		/// </summary>
		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// Marks the object and its children as a prefab: no messages, not a root, copied live by
		/// Instantiate.
		/// </summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.transform.SetParent(null, false);
			go.asset = true;
			Loop.roots.Remove(go);
			Loop.SyncTree(go);
			return go;
		}

		/// <summary>
		/// The live root objects: the active scene's and those kept by DontDestroyOnLoad.
		/// </summary>
		public static GameObject[] GetRootGameObjects()
		{
			return Loop.roots.ToArray();
		}

		public static void KeyDown(KeyCode key)
		{
			keys.Add(key);
		}

		public static void AddTouch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
		{
			touches.Add(new Touch { fingerId = touches.Count, phase = phase, position = position, deltaPosition = deltaPosition });
		}

		/// <summary>
		/// One frame: advances Time; Start for new behaviours, Update, coroutines, animation
		/// events, LateUpdate; ends destroyed objects; loads a requested scene. The keys and
		/// touches fed before it count for this frame only.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.realtimeSinceStartup += deltaTime;
			Loop.RunStarts();
			Loop.Broadcast("Update", true);
			Loop.StepCoroutines();
			Loop.StepAnimators();
			Loop.Broadcast("LateUpdate", true);
			keys.Clear();
			touches.Clear();
			Loop.EndDue();
			if (pendingScene != null)
				LoadScene();
			Loop.Compact();
		}

		/// <summary>
		/// OnApplicationPause(paused) to every live behaviour; pausing saves PlayerPrefs.
		/// </summary>
		public static void ApplicationPause(bool paused)
		{
			Loop.Broadcast("OnApplicationPause", false, paused);
			if (paused)
				PlayerPrefs.Save();
		}

		/// <summary>
		/// OnApplicationQuit to every live behaviour, saves PlayerPrefs, then ends every object.
		/// </summary>
		public static void ApplicationQuit()
		{
			Loop.Broadcast("OnApplicationQuit", false);
			PlayerPrefs.Save();
			foreach (GameObject go in Loop.roots.ToArray())
				Loop.End(go);
		}

		internal static void RequestScene(string name)
		{
			if (scenes.ContainsKey(name))
				pendingScene = name;
			else
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		static void LoadScene()
		{
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject go in Loop.roots.ToArray())
			{
				if (!go.dontDestroy)
					Loop.End(go);
			}
			Scene previous = activeScene;
			activeScene = new Scene(name);
			Loop.building = true;
			Loop.suspended++;
			try
			{
				scenes[name]();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			finally
			{
				Loop.suspended--;
				Loop.building = false;
			}
			Loop.SyncAll();
			if (previous.name != null)
				SceneManager.RaiseActiveSceneChanged(previous, activeScene);
		}

		internal static void Print(string level, object message)
		{
			lock (log)
				log.WriteLine("[" + level + "] " + message);
		}
	}
}
