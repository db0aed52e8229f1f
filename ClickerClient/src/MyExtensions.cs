using System;
using System.Globalization;

public static class MyExtensions
{
	private static readonly string[] suffixes = { "", "K", "M", "B", "T", "Qa", "Qi", "Sx", "Sp", "Oc", "No", "Dc" };

	/// <summary>
	/// 12345 gives "12.35K". Below 1000 the number is whole, unless isShowFraction keeps up to two
	/// decimals (rates and prices: 0.5 gives "0.5").
	/// </summary>
	public static string ToStringExt(this double value, bool isShowFraction = false)
	{
		string suffix;
		return value.ToStringExt(out suffix, isShowFraction) + suffix;
	}

	/// <summary>
	/// The number without its suffix, which goes to suffix: 12345 gives "12.35" and "K".
	/// </summary>
	public static string ToStringExt(this double value, out string suffix, bool isShowFraction)
	{
		int index = 0;
		while (Math.Abs(value) >= 1000 && index < suffixes.Length - 1)
		{
			value /= 1000;
			index++;
		}
		suffix = suffixes[index];

		if (index == 0 && !isShowFraction)
			return Math.Truncate(value).ToString(CultureInfo.InvariantCulture);

		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}

	public static string lang(this string key)
	{
		return ClickerClient.MainBase.Instance.gui_lang.GetResource(key);
	}
}
