// Stand-in for the VK plug-in (com.playGenesis.VkUnityPlugin): sign-in as the local account of
// Plugins.LocalAccount; Call answers users.get, the friends execute request, groups.get, groups.join and
// apps.sendRequest with JSON built from that account; wall shares are accepted and reported done.
using System;
using System.Collections.Generic;
using System.Text.Json;
using Plugins;

namespace com.playGenesis.VkUnityPlugin
{
	public class VkApi
	{
		public static VkApi VkApiInstance = new VkApi();
		/// <summary>
		/// Null while logged out.
		/// </summary>
		public static VKToken CurrentToken;

		public event Action LoggedIn;
		public event Action LoggedOut;
		public event EventHandler<Error> AccessDenied;

		public bool IsUserLoggedIn { get { return CurrentToken != null; } }

		public void Login()
		{
			if (!LocalAccount.IsNamed)
			{
				if (AccessDenied != null)
					AccessDenied(this, new Error() { error_code = 0, error_msg = "The user cancelled the sign-in." });
				return;
			}

			CurrentToken = new VKToken() { user_id = LocalAccount.Id };
			if (LoggedIn != null)
				LoggedIn();
		}

		public void Logout()
		{
			CurrentToken = null;
			if (LoggedOut != null)
				LoggedOut();
		}

		/// <summary>
		/// Fills response with {"response": …} or error, then calls CallBackFunction. The one execute
		/// request the game sends asks for the friends (f), the friends using the app (af: none known
		/// here) and the friends to invite (fi).
		/// </summary>
		public void Call(VKRequest httprequest)
		{
			string url = httprequest.url;
			int query = url.IndexOf('?');
			object response;
			switch (query < 0 ? url : url.Substring(0, query))
			{
				case "users.get":
					response = new List<object>() { User(LocalAccount.Id, LocalAccount.Name, LocalAccount.AvatarUrl) };
					break;
				case "execute":
					var friends = new List<object>();
					var friendIds = new List<object>();
					foreach (var friend in LocalAccount.Friends)
					{
						friends.Add(User(friend.Id, friend.Name, friend.AvatarUrl));
						friendIds.Add(Number(friend.Id));
					}
					response = new Dictionary<string, object>() { { "f", Items(friends) }, { "af", new List<object>() }, { "fi", Items(friendIds) } };
					break;
				case "groups.get":
					var groups = new List<object>();
					foreach (var group in LocalAccount.JoinedGroups)
						groups.Add(Number(group));
					response = Items(groups);
					break;
				case "groups.join":
					string groupId = Argument(url, "group_id");
					if (!LocalAccount.JoinedGroups.Contains(groupId))
						LocalAccount.JoinedGroups.Add(groupId);
					response = 1;
					break;
				case "apps.sendRequest":
					response = ++sentCount;
					break;
				default:
					response = null;
					httprequest.error = new Error() { error_code = 3, error_msg = "Unknown method passed: " + url };
					break;
			}

			if (httprequest.error == null)
				httprequest.response = ToJson(response);
			if (httprequest.CallBackFunction != null)
				httprequest.CallBackFunction(httprequest);
		}

		static int sentCount;

		internal static string ToJson(object response)
		{
			return JsonSerializer.Serialize(new Dictionary<string, object>() { { "response", response } });
		}

		static string Argument(string url, string name)
		{
			foreach (var pair in url.Substring(url.IndexOf('?') + 1).Split('&'))
			{
				if (pair.StartsWith(name + "="))
					return Uri.UnescapeDataString(pair.Substring(name.Length + 1));
			}
			return string.Empty;
		}

		static object Number(string id)
		{
			long number;
			return long.TryParse(id, out number) ? number : id;
		}

		static Dictionary<string, object> Items(List<object> items)
		{
			return new Dictionary<string, object>() { { "count", items.Count }, { "items", items } };
		}

		/// <summary>
		/// The name splits at its last space into first and last name.
		/// </summary>
		static Dictionary<string, object> User(string id, string name, string avatarUrl)
		{
			int space = name.LastIndexOf(' ');
			return new Dictionary<string, object>()
			{
				{ "id", Number(id) },
				{ "first_name", space < 0 ? name : name.Substring(0, space) },
				{ "last_name", space < 0 ? string.Empty : name.Substring(space + 1) },
				{ "has_photo", string.IsNullOrEmpty(avatarUrl) ? 0 : 1 },
				{ "photo_100", avatarUrl }
			};
		}
	}

	public class VKToken
	{
		public string user_id;
	}

	public class VKRequest
	{
		public string url;
		public Action<VKRequest> CallBackFunction;
		public int attempt;
		public string response;
		public Error error;
	}

	public class Error
	{
		public int error_code;
		public string error_msg;
	}

	public class VKUser
	{
		public long id;
		public string first_name;
		public string last_name;
		public string photo_100;

		public static VKUser Deserialize(object user)
		{
			var data = (Dictionary<string, object>)user;
			return new VKUser()
			{
				id = Convert.ToInt64(data["id"]),
				first_name = (string)data["first_name"],
				last_name = (string)data["last_name"],
				photo_100 = (string)data["photo_100"]
			};
		}
	}
}
