// Stand-in for the Unity engine's Social API and the sign-in and leaderboard service behind it: a
// local one. Sign-in always succeeds; each board keeps the best score reported by each user, by
// board id; ShowLeaderboardUI logs the boards.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate (Action<bool> callback);
	}

	public interface IScore
	{
		string userID { get; }
		string formattedValue { get; }
		DateTime date { get; }
	}

	public interface ILeaderboard
	{
		string id { get; set; }
		IScore[] scores { get; }
		void LoadScores (Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		internal static readonly Dictionary<string, List<Score>> boards = new Dictionary<string, List<Score>> ();

		public static ILocalUser localUser { get; } = new LocalUser ();

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			if (!boards.TryGetValue (board, out List<Score> scores))
				boards [board] = scores = new List<Score> ();
			Score old = scores.Find (s => s.userID == LocalUser.id);
			if (old == null || old.value < score) {
				scores.Remove (old);
				scores.Add (new Score (board, score));
			}
			callback (true);
		}

		public static void LoadScores (string board, Action<IScore[]> callback)
		{
			callback (Scores (board));
		}

		public static ILeaderboard CreateLeaderboard ()
		{
			return new Leaderboard ();
		}

		public static void ShowLeaderboardUI ()
		{
			foreach (var board in boards)
				Debug.Log ("Leaderboard " + board.Key + ": " + string.Join (", ", board.Value));
		}

		static IScore[] Scores (string board)
		{
			return boards.TryGetValue (board, out List<Score> scores) ? scores.ToArray () : new IScore[0];
		}

		sealed class LocalUser : ILocalUser
		{
			internal const string id = "local";

			public void Authenticate (Action<bool> callback)
			{
				callback (true);
			}
		}

		internal sealed class Score : IScore
		{
			readonly string board;
			internal readonly long value;

			public Score (string board, long value)
			{
				this.board = board;
				this.value = value;
				date = DateTime.Now;
			}

			public string userID
			{
				get { return LocalUser.id; }
			}

			public string formattedValue
			{
				get { return value.ToString (); }
			}

			public DateTime date { get; }

			public override string ToString ()
			{
				return userID + " " + formattedValue + " on " + board;
			}
		}

		sealed class Leaderboard : ILeaderboard
		{
			public string id { get; set; }

			public IScore[] scores { get; private set; } = new IScore[0];

			public void LoadScores (Action<bool> callback)
			{
				scores = Scores (id);
				callback (true);
			}
		}
	}
}
