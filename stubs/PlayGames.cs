// Stand-in for Google Play Games: signs the player in at once and keeps scores and achievements in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static bool DebugLogEnabled;
		bool signedIn;
		Dictionary<string, long> best = new Dictionary<string, long>();
		List<string> unlocked = new List<string>();

		public static void Activate() {
			Social.Active = new PlayGamesPlatform();
		}

		public ILocalUser localUser {
			get { return this; }
		}

		public bool authenticated {
			get { return signedIn; }
		}

		/// <summary>
		/// Always succeeds at once with no UI; the real platform runs a sign-in flow and can pass
		/// false to the callback.
		/// </summary>
		public void Authenticate(Action<bool> callback) {
			signedIn = true;
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			if (!best.ContainsKey(board) || score > best[board]) {
				best[board] = score;
			}
			Log("score " + score + " on " + board);
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			if (progress >= 100 && !unlocked.Contains(achievementID)) {
				unlocked.Add(achievementID);
			}
			Log("progress " + progress + " on " + achievementID);
			callback(true);
		}

		public void ShowAchievementsUI() {
			Debug.Log("Achievements unlocked: " + string.Join(", ", unlocked));
		}

		public void ShowLeaderboardUI(string id) {
			Debug.Log("Leaderboard " + id + " best: " + (best.ContainsKey(id) ? best[id].ToString() : "none"));
		}

		void Log(string message) {
			if (DebugLogEnabled) {
				Debug.Log("Play Games: " + message);
			}
		}
	}
}
