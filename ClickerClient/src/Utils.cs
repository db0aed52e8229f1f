using System;
using System.Text;

public static class Utils
{
	/// <summary>
	/// Hex digest in lower case.
	/// </summary>
	public static string MD5(byte[] data)
	{
		using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
		{
			return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLower();
		}
	}

	public static string MD5(string text)
	{
		return MD5(Encoding.UTF8.GetBytes(text));
	}

	public static class FlagsHelper
	{
		/// <summary>
		/// True when any bit of flag is set in flags.
		/// </summary>
		public static bool IsSet<T>(T flags, T flag) where T : struct
		{
			return (Convert.ToInt64(flags) & Convert.ToInt64(flag)) != 0;
		}
	}
}
