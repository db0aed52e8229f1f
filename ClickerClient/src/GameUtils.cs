using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameUtils
{
	/// <summary>
	/// Moves current toward target by at most step; achieved tells whether it got there.
	/// </summary>
	public static float FromTo(float current, float target, float step, out bool achieved)
	{
		float result = Mathf.MoveTowards(current, target, step);
		achieved = result == target;
		return result;
	}

	public static double Clamp(double value, double min, double max)
	{
		return value < min ? min : (value > max ? max : value);
	}

	public static int RandomSign()
	{
		return UnityEngine.Random.Range(0, 2) == 0 ? -1 : 1;
	}

	public static bool RandomBool()
	{
		return UnityEngine.Random.Range(0, 2) == 0;
	}

	/// <summary>
	/// 0..1 along a sine of game time.
	/// </summary>
	public static float Sin01(float speed, float offset)
	{
		return (Mathf.Sin(Time.time * speed + offset) + 1f) / 2f;
	}

	public static float SinMinMax(float speed, float offset, float min, float max)
	{
		return Mathf.Lerp(min, max, Sin01(speed, offset));
	}

	/// <summary>
	/// Wraps value into min..max, both included; repeats is how many periods were added or taken
	/// away. (0, 2, -1) gives 2, (0, 2, 3) gives 0.
	/// </summary>
	public static int RepeatInt(int min, int max, int value, out int repeats)
	{
		int period = max - min + 1;
		int shift = Mathf.FloorToInt((value - min) / (float)period);
		repeats = Mathf.Abs(shift);
		return value - shift * period;
	}

	/// <summary>
	/// Wraps value into min..max, max excluded; repeats is how many periods were added or taken
	/// away, always positive. (0, 100, 250) gives 50 with 2, (0, 100, -30) gives 70 with 1.
	/// </summary>
	public static float RepeatFloat(float min, float max, float value, out int repeats)
	{
		float period = max - min;
		int shift = Mathf.FloorToInt((value - min) / period);
		repeats = Mathf.Abs(shift);
		return value - shift * period;
	}

	/// <summary>
	/// A world position of the UI camera as a position local to the NGUI root.
	/// </summary>
	public static Vector3 FromWorldToUiPosition(Vector3 worldPosition)
	{
		return GameGUI.Instance.uiRoot.transform.InverseTransformPoint(worldPosition);
	}

	/// <summary>
	/// The partsCount largest units from the first non-zero one: "3h 25m", or "03:25" with dots.
	/// A negative span shows as zero.
	/// </summary>
	public static string GetTimeSpanStringShort(TimeSpan timeSpan, int partsCount, ETimeFormat format)
	{
		if (timeSpan < TimeSpan.Zero)
			timeSpan = TimeSpan.Zero;

		int[] values = { timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds };
		string[] units = { "d", "h", "m", "s" };

		int first = 0;
		while (first < values.Length - partsCount && values[first] == 0)
			first++;

		List<string> parts = new List<string>();
		for (int i = first; i < first + partsCount && i < values.Length; i++)
		{
			parts.Add(format == ETimeFormat.dots_separator ? values[i].ToString("00") : values[i] + units[i]);
		}
		return string.Join(format == ETimeFormat.dots_separator ? ":" : " ", parts.ToArray());
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab, bool setLocalPosition = false, Vector3 localPosition = default(Vector3))
	{
		GameObject go = NGUITools.AddChild(parent, prefab);
		if (setLocalPosition)
			go.transform.localPosition = localPosition;
		return go;
	}
}
