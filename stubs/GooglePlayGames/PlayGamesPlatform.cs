// Stand-in for Google Play Games (a sign-in service, not rebuilt here): its local user is never
// signed in by this stand-in, so no scores load and no leaderboard opens.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		public ILocalUser localUser { get; } = new LocalUser();

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public void LoadScores(string leaderboardId, LeaderboardStart start, int rowCount, LeaderboardCollection collection,
			LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
		{
			Console.WriteLine("leaderboard: no scores without the sign-in service (" + leaderboardId + ")");
		}

		public void ShowLeaderboardUI() => Console.WriteLine("leaderboard: no sign-in service here");
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart { TopScores, PlayerCentered }
	public enum LeaderboardCollection { Public, Social }
	public enum LeaderboardTimeSpan { Daily, Weekly, AllTime }

	public class PlayerScore { public int rank; }

	public class LeaderboardScoreData { public PlayerScore PlayerScore; }
}
