// Stand-in for the Unity player: the typed commands, a user's taps, drags, swipes and keys and a
// look at the screen, run on the loop thread between frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;

public static class PlayerCommands
{
	// A drag or a swipe is spread over this many frames.
	const int moveFrames = 5;

	public static void Run(string line)
	{
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#"))
			return;
		Console.WriteLine("> " + line);

		int space = line.IndexOf(' ');
		string command = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		string[] words = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		KeyCode key;
		GameObject go;
		switch (command)
		{
			case "click":
			case "press":
			case "release":
				if ((go = Find(rest)) != null)
					Touch(command, go);
				return;
			case "drag":
				if (words.Length >= 3 && Number(words[words.Length - 2], out x) && Number(words[words.Length - 1], out y))
				{
					if ((go = Find(string.Join(" ", words, 0, words.Length - 2))) != null)
						Drag(go, new Vector2(x, y));
					return;
				}
				if (words.Length >= 2 && Number(words[words.Length - 1], out x))
				{
					if ((go = Find(string.Join(" ", words, 0, words.Length - 1))) != null)
						Drag(go, new Vector2(x, 0f));
					return;
				}
				break;
			case "swipe":
				if (words.Length == 1 && Number(words[0], out x))
				{
					Swipe(x);
					return;
				}
				break;
			case "key":
				if (words.Length == 1 && Enum.TryParse(words[0], true, out key))
				{
					Host.KeyDown(key);
					return;
				}
				break;
			case "wait":
				if (words.Length == 1 && Number(words[0], out x))
				{
					for (int i = (int)Math.Round(x * Program.FramesPerSecond); i > 0; i--)
						Program.Step();
					return;
				}
				break;
			case "show":
				foreach (GameObject root in Host.GetRootGameObjects())
					Show(root.transform, "");
				return;
			case "pause":
				Program.paused = true;
				Host.ApplicationPause(true);
				return;
			case "resume":
				Program.paused = false;
				Host.ApplicationPause(false);
				return;
			case "quit":
				Quit();
				return;
		}
		Console.WriteLine("unknown command: " + line);
	}

	public static void Quit()
	{
		Host.ApplicationQuit();
		Console.Out.Flush();
		Environment.Exit(0);
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	/// <summary>
	/// NAME is an object's name or the end of its path; "NAME#N" takes the N-th active match.
	/// </summary>
	static GameObject Find(string name)
	{
		int index = 1;
		int hash = name.LastIndexOf('#');
		if (hash > 0 && int.TryParse(name.Substring(hash + 1), out index))
			name = name.Substring(0, hash);
		List<GameObject> active = new List<GameObject>();
		GameObject inactive = null;
		foreach (GameObject root in Host.GetRootGameObjects())
			Find(root.transform, "", name, active, ref inactive);
		if (index >= 1 && active.Count >= index)
			return active[index - 1];
		if (inactive == null)
			Console.WriteLine("unknown object: " + name);
		return inactive;
	}

	static void Find(Transform t, string parentPath, string name, List<GameObject> active, ref GameObject inactive)
	{
		string path = parentPath + t.name;
		if (path == name || path.EndsWith("/" + name))
		{
			if (t.gameObject.activeInHierarchy)
				active.Add(t.gameObject);
			else if (inactive == null)
				inactive = t.gameObject;
		}
		for (int i = 0; i < t.childCount; i++)
			Find(t.GetChild(i), path + "/", name, active, ref inactive);
	}

	/// <summary>
	/// An object with EventSystems handlers (IPointerDown/Up/ClickHandler, UI.Button) gets pointer
	/// events, any other NGUI's touch messages.
	/// </summary>
	static void Touch(string command, GameObject go)
	{
		bool done;
		if (go.GetComponent<IEventSystemHandler>() != null)
		{
			done = go.activeInHierarchy;
			if (done)
			{
				PointerEventData data = new PointerEventData(EventSystem.current);
				data.position = Host.mousePosition;
				if (command != "release")
					Send<IPointerDownHandler>(go, h => h.OnPointerDown(data));
				if (command != "press")
					Send<IPointerUpHandler>(go, h => h.OnPointerUp(data));
				if (command == "click")
					Send<IPointerClickHandler>(go, h => h.OnPointerClick(data));
			}
		}
		else if (command == "click")
			done = UICamera.Click(go);
		else if (command == "press")
			done = UICamera.Press(go);
		else
			done = UICamera.Release(go);

		if (!done)
			Console.WriteLine(command == "release" ? "not pressed: " + go.name : "not touchable: " + go.name);
	}

	static void Send<T>(GameObject go, Action<T> send)
	{
		foreach (T handler in go.GetComponents<T>())
		{
			if (handler is Behaviour behaviour && !behaviour.isActiveAndEnabled)
				continue;
			try
			{
				send(handler);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
	}

	/// <summary>
	/// Press, a move per frame that adds up to delta (the pointer position moves along), release.
	/// </summary>
	static void Drag(GameObject go, Vector2 delta)
	{
		if (!UICamera.Press(go))
		{
			Console.WriteLine("not touchable: " + go.name);
			return;
		}
		Program.Step();
		Vector2 step = delta / moveFrames;
		for (int i = 0; i < moveFrames; i++)
		{
			Host.mousePosition += (Vector3)step;
			if (!UICamera.Drag(go, step))
				return;
			Program.Step();
		}
		UICamera.Release(go);
	}

	/// <summary>
	/// A touch from the middle of the screen: Began, a Moved per frame that adds up to dx, then
	/// Ended (in the frame after this command).
	/// </summary>
	static void Swipe(float dx)
	{
		Vector2 position = new Vector2(Host.screenWidth / 2f, Host.screenHeight / 2f);
		Vector2 step = new Vector2(dx / moveFrames, 0f);
		Host.AddTouch(TouchPhase.Began, position, Vector2.zero);
		Program.Step();
		for (int i = 0; i < moveFrames; i++)
		{
			position += step;
			Host.AddTouch(TouchPhase.Moved, position, step);
			Program.Step();
		}
		Host.AddTouch(TouchPhase.Ended, position, Vector2.zero);
	}

	/// <summary>
	/// Each active window and each active label with text, by path.
	/// </summary>
	static void Show(Transform t, string parentPath)
	{
		if (!t.gameObject.activeInHierarchy)
			return;
		string path = parentPath + t.name;
		if (t.GetComponent<UIWindowBase>() != null)
			Console.WriteLine("window " + path);
		UILabel label = t.GetComponent<UILabel>();
		if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
			Console.WriteLine("label " + path + ": " + label.text.Replace("\n", "\\n"));
		UITexture texture = t.GetComponent<UITexture>();
		if (texture != null && texture.enabled)
			Console.WriteLine("texture " + path + ": " + (texture.mainTexture == null ? "none" : texture.mainTexture.width + "x" + texture.mainTexture.height));
		for (int i = 0; i < t.childCount; i++)
			Show(t.GetChild(i), path + "/");
	}
}
