// Stand-in for the Odnoklassniki plug-in: sign-in as the local account of Plugins.LocalAccount;
// friends.get lists its friends' ids and GetInfo answers their names and pictures from it.
using System;
using System.Collections;
using System.Collections.Generic;
using Plugins;

namespace Odnoklassniki
{
	public delegate void OKRequestCallback(Response response);

	public class Response
	{
		/// <summary>
		/// An error reply: error_code and error_msg.
		/// </summary>
		public Hashtable Object { get; internal set; }
		public ArrayList Array { get; internal set; }
	}

	public class OKUserInfo
	{
		public string uid;
		public string name;
		public string pic128x128;
	}

	public static class OK
	{
		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get; private set; }

		public static void Init(Action<bool> onInitComplete)
		{
			IsInitialized = true;
			onInitComplete(true);
		}

		public static void Auth(Action<bool> onAuthComplete)
		{
			IsLoggedIn = LocalAccount.IsNamed;
			onAuthComplete(IsLoggedIn);
		}

		public static void Logout()
		{
			IsLoggedIn = false;
		}

		public static void API(string method, OKRequestCallback callback)
		{
			var response = new Response();
			if (method == "friends.get")
			{
				response.Array = new ArrayList();
				foreach (var friend in LocalAccount.Friends)
					response.Array.Add(friend.Id);
			}
			else
				response.Object = new Hashtable() { { "error_code", 3 }, { "error_msg", "Unknown method: " + method } };

			callback(response);
		}

		/// <summary>
		/// Answers the uids that are friends of the local account; the fields are always uid, name and
		/// pic128x128.
		/// </summary>
		public static void GetInfo(Action<OKUserInfo[]> onSuccess, string[] uids, string[] fields, bool emptyPictures)
		{
			var users = new List<OKUserInfo>();
			foreach (var uid in uids)
			{
				var friend = LocalAccount.Friends.Find(f => f.Id == uid);
				if (friend != null)
					users.Add(new OKUserInfo() { uid = uid, name = friend.Name, pic128x128 = friend.AvatarUrl });
			}
			onSuccess(users.ToArray());
		}
	}
}
