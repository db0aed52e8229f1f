// Stand-in for the Unity player: reads the options, registers the two scenes, starts with the
// splash scene and runs the frames at a fixed rate paced to the wall clock. Typed commands are
// read from standard input on a background thread and run on the loop thread between frames.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Plugins;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public const int FramesPerSecond = 30;

	const string Usage =
		"usage: Player [--data DIR] [--service-url URL] [--lang LANGUAGE] [--device-id ID]\n" +
		"              [--account ID:NAME[:URL]] [--friends ID[:NAME],...] [--resources DIR] [--platform NAME]\n" +
		"commands, one a line on standard input: click NAME, press NAME, release NAME, drag NAME DX [DY],\n" +
		"swipe DX, key escape, wait SECONDS, show, pause, resume, quit";

	/// <summary>
	/// While the application is paused no frames run, as on a device with the app in the
	/// background.
	/// </summary>
	public static bool paused;

	// A null line is the end of the input.
	static readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
	static readonly Stopwatch clock = Stopwatch.StartNew();
	static double nextFrameTime;

	static int Main(string[] args)
	{
		if (!ReadOptions(args))
		{
			Console.Error.WriteLine(Usage);
			return 2;
		}

		Host.RegisterScene("Splash", SplashScene.Build);
		Host.RegisterScene("Main", MainScene.Build);
		Host.mousePosition = new Vector3(Host.screenWidth / 2f, Host.screenHeight / 2f, 0f);
		SceneManager.LoadScene("Splash");

		Thread reader = new Thread(ReadLines);
		reader.IsBackground = true;
		reader.Start();

		while (true)
		{
			string line;
			if (lines.TryDequeue(out line))
			{
				if (line == null)
					PlayerCommands.Quit();
				PlayerCommands.Run(line);
			}
			Step();
		}
	}

	/// <summary>
	/// One frame of 1/FramesPerSecond s, then a sleep until the next frame is due; a late frame
	/// is followed by the next at once, so game time keeps up with the wall clock.
	/// </summary>
	public static void Step()
	{
		if (!paused)
			Host.Frame(1f / FramesPerSecond);
		if (Host.quitRequested)
			PlayerCommands.Quit();

		nextFrameTime += 1.0 / FramesPerSecond;
		double wait = nextFrameTime - clock.Elapsed.TotalSeconds;
		if (wait > 0)
			Thread.Sleep(TimeSpan.FromSeconds(wait));
	}

	static void ReadLines()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
			lines.Enqueue(line);
		lines.Enqueue(null);
	}

	static bool ReadOptions(string[] args)
	{
		Host.persistentDataPath = Path.GetFullPath("PlayerData");
		string resources = FindResources(Directory.GetCurrentDirectory()) ?? FindResources(AppContext.BaseDirectory);
		if (resources != null)
			Host.resourcesPath = resources;

		if (args.Length % 2 != 0)
			return false;
		for (int i = 0; i < args.Length; i += 2)
		{
			string value = args[i + 1];
			switch (args[i])
			{
				case "--data":
					Host.persistentDataPath = Path.GetFullPath(value);
					break;
				case "--service-url":
					Connection.service_url = value;
					break;
				case "--lang":
					SystemLanguage language;
					if (!Enum.TryParse(value, true, out language))
						return false;
					Host.systemLanguage = language;
					break;
				case "--device-id":
					Host.deviceUniqueIdentifier = value;
					break;
				case "--account":
					// ID:NAME[:URL], the picture's address kept whole; a bare ID is also the name.
					string[] account = value.Split(':', 3);
					LocalAccount.Id = account[0];
					LocalAccount.Name = account[account.Length > 1 ? 1 : 0];
					if (account.Length > 2)
						LocalAccount.AvatarUrl = account[2];
					break;
				case "--friends":
					foreach (string friend in value.Split(',', StringSplitOptions.RemoveEmptyEntries))
					{
						string[] parts = friend.Split(':', 2);
						LocalAccount.Friends.Add(new LocalAccount.Friend { Id = parts[0], Name = parts[parts.Length - 1] });
					}
					break;
				case "--resources":
					Host.resourcesPath = Path.GetFullPath(value);
					break;
				case "--platform":
					RuntimePlatform platform;
					if (!Enum.TryParse(value, true, out platform))
						return false;
					Host.platform = platform;
					break;
				default:
					return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The game's bundled resources, ClickerClient/Resources in this folder or one above it.
	/// </summary>
	static string FindResources(string dir)
	{
		for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
		{
			string path = Path.Combine(d.FullName, "ClickerClient", "Resources");
			if (Directory.Exists(path))
				return path;
		}
		return null;
	}
}
