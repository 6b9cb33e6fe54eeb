// Stand-in for the Google Play Games plugin: no Google service is reached. A local player signs in,
// and while signed in achievements and best scores are kept in memory and printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;
		PlayGamesLocalUser user = new PlayGamesLocalUser();
		Dictionary<string, double> achievements = new Dictionary<string, double>();
		Dictionary<string, long> scores = new Dictionary<string, long>();

		// Makes the one instance the platform that Social uses.
		public static PlayGamesPlatform Activate()
		{
			if (instance == null)
				instance = new PlayGamesPlatform();
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser { get { return user; } }

		public void SignOut()
		{
			user.authenticated = false;
			Console.WriteLine("PlayGames: signed out");
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (user.authenticated)
			{
				achievements[achievementID] = progress;
				Console.WriteLine("PlayGames: achievement " + achievementID + " " + progress);
			}
			callback(user.authenticated);
		}

		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
		{
			if (user.authenticated)
			{
				double kept;
				achievements.TryGetValue(achievementID, out kept);
				achievements[achievementID] = kept + steps;
				Console.WriteLine("PlayGames: achievement " + achievementID + " " + achievements[achievementID]);
			}
			callback(user.authenticated);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (user.authenticated)
			{
				long best;
				if (!scores.TryGetValue(board, out best) || score > best)
					scores[board] = score;
				Console.WriteLine("PlayGames: score " + score + " to " + board);
			}
			callback(user.authenticated);
		}

		/// <summary>
		/// This stub only prints what it keeps in memory, while the real plugin opens Google's
		/// achievements screen.
		/// </summary>
		public void ShowAchievementsUI()
		{
			foreach (KeyValuePair<string, double> achievement in achievements)
				Console.WriteLine("PlayGames: achievements: " + achievement.Key + " " + achievement.Value);
		}

		public void ShowLeaderboardUI()
		{
			foreach (KeyValuePair<string, long> score in scores)
				Console.WriteLine("PlayGames: leaderboards: " + score.Key + " " + score.Value);
		}
	}

	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get; internal set; }

		/// <summary>
		/// This stub signs in at once and always succeeds. The real plugin goes through a Google
		/// Play Games sign-in, which can fail.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Console.WriteLine("PlayGames: signed in");
			callback(true);
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}
