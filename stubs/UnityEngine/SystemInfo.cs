// Stand-in for the Unity engine: SystemInfo, read from this machine (there is no graphics device:
// nothing is drawn).
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public static class SystemInfo
	{
		/// <summary>
		/// The host's setting, else a hash of this machine's and user's names, stable as a
		/// phone's id is.
		/// </summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				if (Host.deviceUniqueIdentifier != null)
					return Host.deviceUniqueIdentifier;
				byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}

		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		public static string deviceModel { get { return Device.Read("/sys/class/dmi/id/product_name") ?? RuntimeInformation.OSArchitecture.ToString(); } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
		public static string processorType { get { return Device.CpuInfo("model name") ?? RuntimeInformation.ProcessArchitecture.ToString(); } }
		public static int processorCount { get { return Environment.ProcessorCount; } }

		public static int processorFrequency
		{
			get { return double.TryParse(Device.CpuInfo("cpu MHz"), NumberStyles.Float, CultureInfo.InvariantCulture, out double mhz) ? (int)mhz : 0; }
		}

		public static bool supportsVibration { get { return false; } }
		public static bool supportsAccelerometer { get { return false; } }
		public static bool supportsGyroscope { get { return false; } }
		public static bool supportsLocationService { get { return false; } }
		public static int graphicsDeviceID { get { return 0; } }
		public static string graphicsDeviceName { get { return "Null Device"; } }
		public static GraphicsDeviceType graphicsDeviceType { get { return GraphicsDeviceType.Null; } }
		public static string graphicsDeviceVendor { get { return ""; } }
		public static int graphicsDeviceVendorID { get { return 0; } }
		public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }
		public static bool graphicsMultiThreaded { get { return false; } }
		public static int maxTextureSize { get { return 0; } }
		public static int graphicsMemorySize { get { return 0; } }
		public static int graphicsShaderLevel { get { return 0; } }
		public static int supportedRenderTargetCount { get { return 0; } }
		public static bool supportsImageEffects { get { return false; } }
	}

	public enum DeviceType
	{
		Unknown,
		Handheld,
		Console,
		Desktop
	}

	static class Device
	{
		const string Languages = "af Afrikaans ar Arabic eu Basque be Belarusian bg Bulgarian ca Catalan zh Chinese cs Czech da Danish nl Dutch en English et Estonian fo Faroese fi Finnish fr French de German el Greek he Hebrew hu Hungarian is Icelandic id Indonesian it Italian ja Japanese ko Korean lv Latvian lt Lithuanian nb Norwegian no Norwegian pl Polish pt Portuguese ro Romanian ru Russian sh SerboCroatian sk Slovak sl Slovenian es Spanish sv Swedish th Thai tr Turkish uk Ukrainian vi Vietnamese";

		/// <summary>
		/// From the environment's locale (LANGUAGE, LC_ALL, LC_MESSAGES, LANG), else the culture.
		/// </summary>
		internal static SystemLanguage Language()
		{
			string locale = null;
			foreach (string name in new[] { "LANGUAGE", "LC_ALL", "LC_MESSAGES", "LANG" })
			{
				locale = Environment.GetEnvironmentVariable(name);
				if (!string.IsNullOrEmpty(locale) && locale != "C" && !locale.StartsWith("C.") && locale != "POSIX")
					break;
				locale = null;
			}
			locale = (locale ?? CultureInfo.CurrentUICulture.Name).ToLowerInvariant();
			if (locale.StartsWith("zh"))
				return locale.Contains("tw") || locale.Contains("hk") || locale.Contains("hant") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
			int n = 0;
			while (n < locale.Length && char.IsLetter(locale[n]))
				n++;
			string[] table = Languages.Split(' ');
			for (int i = 0; i < table.Length; i += 2)
			{
				if (table[i] == locale.Substring(0, n))
					return Enum.Parse<SystemLanguage>(table[i + 1]);
			}
			return SystemLanguage.Unknown;
		}

		internal static string Read(string path)
		{
			return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
		}

		internal static string CpuInfo(string key)
		{
			string text = Read("/proc/cpuinfo");
			if (text == null)
				return null;
			foreach (string line in text.Split('\n'))
			{
				int colon = line.IndexOf(':');
				if (colon > 0 && line.Substring(0, colon).Trim() == key)
					return line.Substring(colon + 1).Trim();
			}
			return null;
		}
	}
}

namespace UnityEngine.Rendering
{
	/// <summary>
	/// Only some of Unity's members are listed, with the same numbers as Unity for those present;
	/// the others are absent.
	/// </summary>
	public enum GraphicsDeviceType
	{
		OpenGL2 = 0,
		Direct3D9 = 1,
		Direct3D11 = 2,
		Null = 4,
		OpenGLES2 = 8,
		OpenGLES3 = 11,
		Metal = 16,
		OpenGLCore = 17,
		Direct3D12 = 18,
		Vulkan = 21
	}
}
