// Stand-in for the Unity engine: PlayerPrefs, kept in a file in persistentDataPath, and Resources,
// the text assets under the host's resources folder.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.dat";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					string path = Path.Combine(Application.persistentDataPath, FileName);
					if (File.Exists(path))
					{
						using (var reader = new BinaryReader(File.OpenRead(path)))
						{
							for (int n = reader.ReadInt32(); n > 0; n--)
							{
								string key = reader.ReadString();
								switch (reader.ReadByte())
								{
									case 0: values[key] = reader.ReadInt32(); break;
									case 1: values[key] = reader.ReadSingle(); break;
									default: values[key] = reader.ReadString(); break;
								}
							}
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		/// <summary>
		/// Writes the values to disk; the host also saves on pause and quit.
		/// </summary>
		public static void Save()
		{
			if (values == null)
				return;
			using (var writer = new BinaryWriter(File.Create(Path.Combine(Application.persistentDataPath, FileName))))
			{
				writer.Write(values.Count);
				foreach (KeyValuePair<string, object> pair in values)
				{
					writer.Write(pair.Key);
					switch (pair.Value)
					{
						case int i: writer.Write((byte)0); writer.Write(i); break;
						case float f: writer.Write((byte)1); writer.Write(f); break;
						default: writer.Write((byte)2); writer.Write((string)pair.Value); break;
					}
				}
			}
		}
	}

	public static class Resources
	{
		/// <summary>
		/// A TextAsset from the file path + ".bytes" or path + ".txt" under Host.resourcesPath;
		/// null if there is none.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			if (!typeof(T).IsAssignableFrom(typeof(TextAsset)))
				return null;
			foreach (string extension in new[] { ".bytes", ".txt" })
			{
				string file = Path.Combine(Host.resourcesPath, path + extension);
				if (File.Exists(file))
					return (T)(Object)new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
			}
			return null;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] data;

		internal TextAsset(byte[] data)
		{
			this.data = data;
		}

		public byte[] bytes
		{
			get { return data; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(data); }
		}
	}
}
