// Stand-in for the Facebook SDK (Facebook.Unity): sign-in as the local account of Plugins.LocalAccount,
// FB.API answers its profile and friends from it, app invites and link shares are accepted and reported done.
using System;
using System.Collections.Generic;
using Plugins;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod
	{
		GET
	}

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	public interface ILoginResult : IResult
	{
	}

	public interface IGraphResult : IResult
	{
	}

	public interface IAppInviteResult : IResult
	{
	}

	public interface IShareResult : IResult
	{
	}

	class Result : ILoginResult, IGraphResult, IAppInviteResult, IShareResult
	{
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
	}

	public class AccessToken
	{
		/// <summary>
		/// Null while logged out.
		/// </summary>
		public static AccessToken CurrentAccessToken { get; internal set; }

		public string UserId { get; private set; }

		internal AccessToken(string userId)
		{
			UserId = userId;
		}
	}

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		/// <summary>
		/// Unlike the SDK, which finishes init later, this calls onInitComplete before Init
		/// returns, and it ignores onHideUnity and authResponse.
		/// </summary>
		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			IsInitialized = true;
			if (onInitComplete != null)
				onInitComplete();
		}

		/// <summary>
		/// App-launch analytics: nothing to record here.
		/// </summary>
		public static void ActivateApp()
		{
		}

		/// <summary>
		/// No dialog opens and the permissions are ignored; the callback runs before this returns,
		/// whereas the SDK answers later.
		/// </summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			var result = new Result();
			if (LocalAccount.IsNamed)
				AccessToken.CurrentAccessToken = new AccessToken(LocalAccount.Id);
			else
				result.Cancelled = true;

			if (callback != null)
				callback(result);
		}

		public static void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}

		/// <summary>
		/// Answers "/me/friends…" with {data: [user…]} and "/me…" with the user, where a user is
		/// {id, name, picture: {data: {url}}}.
		/// </summary>
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			var result = new Result();
			// method and formData are ignored and no network request is made, so the callback runs
			// before API returns.
			if (query.StartsWith("/me/friends"))
			{
				var data = new List<object>();
				foreach (var friend in LocalAccount.Friends)
					data.Add(User(friend.Id, friend.Name, friend.AvatarUrl));
				result.ResultDictionary["data"] = data;
			}
			else if (query.StartsWith("/me"))
				result.ResultDictionary = User(LocalAccount.Id, LocalAccount.Name, LocalAccount.AvatarUrl);
			else
				result.Error = "Unknown path: " + query;

			if (callback != null)
				callback(result);
		}

		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			if (callback != null)
				callback(new Result());
		}

		static Dictionary<string, object> User(string id, string name, string avatarUrl)
		{
			var picture = new Dictionary<string, object>() { { "url", avatarUrl } };
			return new Dictionary<string, object>()
			{
				{ "id", id },
				{ "name", name },
				{ "picture", new Dictionary<string, object>() { { "data", picture } } }
			};
		}

		public static class Mobile
		{
			public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
			{
				if (callback != null)
					callback(new Result());
			}
		}
	}
}
