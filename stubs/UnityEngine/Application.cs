// Stand-in for the Unity engine: Application, Debug, Time, Screen and Input, read from the host's
// settings and the frame loop.
using System;
using System.IO;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public static class Application
	{
		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(Host.persistentDataPath);
				return Host.persistentDataPath;
			}
		}

		public static RuntimePlatform platform
		{
			get { return Host.platform; }
		}

		public static bool isEditor
		{
			// This is always false, even if Host.platform names an editor, whereas Unity reports
			// true inside the editor.
			get { return false; }
		}

		public static SystemLanguage systemLanguage
		{
			get { return Host.systemLanguage ?? Device.Language(); }
		}

		public static NetworkReachability internetReachability
		{
			get
			{
				if (Host.internetReachability.HasValue)
					return Host.internetReachability.Value;
				return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			}
		}

		/// <summary>
		/// No browser here: prints the address.
		/// </summary>
		public static void OpenURL(string url)
		{
			Host.Print("OpenURL", url);
		}

		/// <summary>
		/// No web page here: prints the script.
		/// </summary>
		public static void ExternalEval(string script)
		{
			Host.Print("ExternalEval", script);
		}

		/// <summary>
		/// Asks the host to end; it then calls Host.ApplicationQuit.
		/// </summary>
		public static void Quit()
		{
			Host.quitRequested = true;
		}
	}

	public static class Debug
	{
		public static bool isDebugBuild
		{
			// This is always false, whereas Unity reports true in the editor and in development
			// builds.
			get { return false; }
		}

		public static void Log(object message)
		{
			Host.Print("Log", message);
		}

		public static void LogWarning(object message)
		{
			Host.Print("Warning", message);
		}

		public static void LogError(object message)
		{
			Host.Print("Error", message);
		}

		public static void LogException(Exception exception)
		{
			Host.Print("Exception", exception);
		}
	}

	/// <summary>
	/// Game time: the host's frame loop sets it, not the wall clock.
	/// </summary>
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// This holds what the host last set, so it stays fixed within a frame, whereas Unity's
		/// reads the real clock on each call.
		/// </summary>
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width
		{
			get { return Host.screenWidth; }
		}

		public static int height
		{
			get { return Host.screenHeight; }
		}

		public static float dpi
		{
			get { return Host.screenDpi; }
		}
	}

	/// <summary>
	/// What the host fed for the current frame.
	/// </summary>
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key);
		}

		public static Vector3 mousePosition
		{
			get { return Host.mousePosition; }
		}

		public static int touchCount
		{
			get { return Host.touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return Host.touches[index];
		}
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Delete = 127
	}

	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16,
		WebGLPlayer = 17
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
		Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
		Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
		ChineseTraditional, Unknown
	}
}
