// Stand-in for the Unity engine: plain holders for what only a renderer or a sound device would
// use (audio, renderers, sprites, materials, textures, the camera); nothing is drawn or played.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; private set; }

		/// <summary>
		/// A clip of that many samples; it holds no sound.
		/// </summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>
	/// No sound is played: Play and Stop only set isPlaying.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
		}
	}

	public class Renderer : Component
	{
		[NonSerialized] Material instance;

		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get; set; }

		/// <summary>
		/// This renderer's own copy of the shared material, made on first use.
		/// </summary>
		public Material material
		{
			get
			{
				if (instance == null && sharedMaterial != null)
					sharedMaterial = instance = new Material(sharedMaterial);
				return instance;
			}
			set { sharedMaterial = instance = value; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
		public Material(Material source)
		{
			name = source.name;
			renderQueue = source.renderQueue;
		}

		public int renderQueue { get; set; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Takes the size of PNG or JPEG bytes; false for anything else.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null)
				return false;
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = BigEndian(data, 16, 4);
				height = BigEndian(data, 20, 4);
				return true;
			}
			if (data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8)
				return false;
			for (int i = 2; i + 9 < data.Length; i += 2 + BigEndian(data, i + 2, 2))
			{
				while (i + 9 < data.Length && data[i] == 0xFF && data[i + 1] == 0xFF)
					i++;
				if (data[i] != 0xFF)
					return false;
				byte marker = data[i + 1];
				if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
				{
					height = BigEndian(data, i + 5, 2);
					width = BigEndian(data, i + 7, 2);
					return true;
				}
			}
			return false;
		}

		static int BigEndian(byte[] data, int offset, int count)
		{
			int value = 0;
			for (int i = 0; i < count; i++)
				value = (value << 8) | data[offset + i];
			return value;
		}
	}

	/// <summary>
	/// Nothing is drawn; the camera maps screen points by its orthographic projection.
	/// </summary>
	public class Camera : Behaviour
	{
		public bool orthographic { get; set; } = true;
		public float orthographicSize { get; set; } = 5f;

		public float aspect
		{
			get { return (float)Screen.width / Screen.height; }
		}

		/// <summary>
		/// The screen point in world space: the screen's height spans twice orthographicSize
		/// around the camera, z is the distance in front of it.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float x = (position.x / Screen.width * 2f - 1f) * orthographicSize * aspect;
			float y = (position.y / Screen.height * 2f - 1f) * orthographicSize;
			return transform.position + transform.rotation * new Vector3(x, y, position.z);
		}

		/// <summary>
		/// The inverse of ScreenToWorldPoint.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((p.x / (orthographicSize * aspect) + 1f) / 2f * Screen.width, (p.y / orthographicSize + 1f) / 2f * Screen.height, p.z);
		}
	}
}
