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
								if (reader.ReadByte() == 0)
									values[key] = reader.ReadInt32();
								else
									values[key] = reader.ReadSingle();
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

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Values[key] = value;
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
					if (pair.Value is int i)
					{
						writer.Write((byte)0);
						writer.Write(i);
					}
					else
					{
						writer.Write((byte)1);
						writer.Write((float)pair.Value);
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
