// Player settings for the sign-in and social stand-ins (Google Play Games, Facebook, VK, Odnoklassniki):
// the local account they sign in as, its friends and its joined groups. The player sets them.
using System.Collections.Generic;

namespace Plugins
{
	public static class LocalAccount
	{
		/// <summary>
		/// Empty: no account is named, and every sign-in is refused as a user's cancel. VK reads ids
		/// (this one, the friends' and the groups') as numbers.
		/// </summary>
		public static string Id = string.Empty;
		public static string Name = string.Empty;
		public static string AvatarUrl = string.Empty;
		public static readonly List<Friend> Friends = new List<Friend>();
		/// <summary>
		/// Group ids; VK's groups.join adds to it.
		/// </summary>
		public static readonly List<string> JoinedGroups = new List<string>();

		public static bool IsNamed { get { return !string.IsNullOrEmpty(Id); } }

		public class Friend
		{
			public string Id;
			public string Name;
			public string AvatarUrl = string.Empty;
		}
	}
}
