// Stand-in for the Google Play Games plug-in: sign-in as the local account of Plugins.LocalAccount;
// reported achievement progress is kept in memory and loaded back; the achievements and leaderboard
// screens only print that they would open.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using Plugins;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		static PlayGamesPlatform instance;

		/// <summary>
		/// Made with the default configuration when read before InitializeInstance.
		/// </summary>
		public static PlayGamesPlatform Instance
		{
			get
			{
				InitializeInstance(null);
				return instance;
			}
		}

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			if (instance == null)
				instance = new PlayGamesPlatform();
		}

		readonly LocalUser user = new LocalUser();
		readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		/// <summary>
		/// Its id is empty while signed out.
		/// </summary>
		public ILocalUser localUser { get { return user; } }

		public void Authenticate(Action<bool> callback)
		{
			user.id = LocalAccount.Id;
			callback(IsAuthenticated());
		}

		public bool IsAuthenticated()
		{
			return !string.IsNullOrEmpty(user.id);
		}

		/// <summary>
		/// Fails while signed out.
		/// </summary>
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			bool success = IsAuthenticated();
			if (success)
				achievements[achievementID] = progress;
			callback(success);
		}

		public void LoadAchievements(Action<IAchievement[]> callback)
		{
			var list = new List<IAchievement>();
			foreach (var achievement in achievements)
				list.Add(new Achievement() { id = achievement.Key, percentCompleted = achievement.Value });
			callback(list.ToArray());
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("PlayGamesPlatform: the achievements screen would open now.");
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("PlayGamesPlatform: the leaderboard screen would open now.");
		}

		class LocalUser : ILocalUser
		{
			public string id { get; set; } = string.Empty;
		}

		class Achievement : IAchievement
		{
			public string id { get; set; }
			public double percentCompleted { get; set; }
		}
	}
}
