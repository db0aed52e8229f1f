using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using MyProtoClasses;

namespace ClickerClient.Tests
{
	/// <summary>
	/// Runs the game as a user does: the player (stubs/Player) in a process of its own, with a
	/// script of commands on its standard input. The end of the script quits the game, which saves.
	/// Each PlayerRun keeps its own data folder, so a second Run goes on from the first one's save.
	/// </summary>
	public sealed class PlayerRun
	{
		public static readonly string RepoRoot = FindRoot();
		static readonly string Config = AppContext.BaseDirectory.Contains("/Release/") ? "Release" : "Debug";

		public readonly string DataDir = Directory.CreateTempSubdirectory("clicker-test-").FullName;

		public string SavePath { get { return Path.Combine(DataDir, "saved_data.dat"); } }

		public TMsg_SavedData Save
		{
			get { return ProtoUtils.deserialize<TMsg_SavedData>(File.ReadAllBytes(SavePath), false); }
			set { File.WriteAllBytes(SavePath, ProtoUtils.serialize(value, false, 3)); }
		}

		/// <summary>
		/// Starts the player with these options, feeds it the commands and returns all it printed
		/// once it has quit.
		/// </summary>
		public string Run(IEnumerable<string> commands, params string[] options)
		{
			List<string> script = commands.ToList();
			double seconds = 60 + script.Where(c => c.StartsWith("wait ")).Sum(c => double.Parse(c.Substring(5), System.Globalization.CultureInfo.InvariantCulture));
			string output = Exec("Player", new[] { "--data", DataDir, "--lang", "English", "--device-id", "device-" + Path.GetFileName(DataDir) }.Concat(options), script, seconds);
			return output;
		}

		/// <summary>
		/// The lines that each "show" printed, one string per show.
		/// </summary>
		public static List<string> Shows(string output)
		{
			List<string> shows = new List<string>();
			foreach (string part in output.Split("> show\n").Skip(1))
				shows.Add(string.Join("\n", part.Split('\n').TakeWhile(l => !l.StartsWith("> "))));
			return shows;
		}

		static string Exec(string project, IEnumerable<string> args, List<string> input, double seconds)
		{
			ProcessStartInfo info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				WorkingDirectory = RepoRoot,
			};
			info.ArgumentList.Add(Path.Combine(RepoRoot, "stubs", project, "bin", Config, "net10.0", project + ".dll"));
			foreach (string arg in args)
				info.ArgumentList.Add(arg);
			using (Process process = Process.Start(info))
			{
				var stdout = process.StandardOutput.ReadToEndAsync();
				var stderr = process.StandardError.ReadToEndAsync();
				foreach (string line in input)
					process.StandardInput.WriteLine(line);
				process.StandardInput.Close();
				if (!process.WaitForExit(TimeSpan.FromSeconds(seconds)))
				{
					process.Kill(true);
					throw new TimeoutException(project + " did not quit:\n" + stdout.Result);
				}
				return stdout.Result + stderr.Result;
			}
		}

		static string FindRoot()
		{
			string dir = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "ClickerClient.sln")))
				dir = Path.GetDirectoryName(dir);
			return dir;
		}

		/// <summary>
		/// The server stand-in (stubs/GameServer) on a free loopback port, for the jobs that talk to
		/// the game's server. Output holds the requests it served.
		/// </summary>
		public sealed class Server : IDisposable
		{
			public readonly string Url;
			readonly Process process;
			readonly System.Text.StringBuilder output = new System.Text.StringBuilder();

			public Server() : this(FreePort())
			{
			}

			/// <summary>
			/// The server on this port, for a player that was pointed at it before it started.
			/// </summary>
			public Server(int port)
			{
				Url = "http://127.0.0.1:" + port + "/";

				ProcessStartInfo info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
				{
					RedirectStandardOutput = true,
					RedirectStandardError = true,
					WorkingDirectory = RepoRoot,
				};
				info.ArgumentList.Add(Path.Combine(RepoRoot, "stubs", "GameServer", "bin", Config, "net10.0", "GameServer.dll"));
				info.ArgumentList.Add("--urls");
				info.ArgumentList.Add(Url.TrimEnd('/'));
				process = new Process { StartInfo = info };
				process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
				process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
				process.Start();
				process.BeginOutputReadLine();
				process.BeginErrorReadLine();
				for (int i = 0; ; i++)
				{
					try
					{
						using (new TcpClient("127.0.0.1", port))
							break;
					}
					catch (SocketException) when (i < 300)
					{
						System.Threading.Thread.Sleep(100);
					}
				}
			}

			public string Output { get { lock (output) return output.ToString(); } }

			public static int FreePort()
			{
				TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				int port = ((IPEndPoint)listener.LocalEndpoint).Port;
				listener.Stop();
				return port;
			}

			public void Dispose()
			{
				process.Kill(true);
				process.WaitForExit();
				process.Dispose();
			}
		}
	}
}
