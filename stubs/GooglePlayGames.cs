// Stand-in for Google Play Games: the platform behind Social. It signs nobody in, and prints one line
// for each report and each screen it would show.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static PlayGamesPlatform Instance = new PlayGamesPlatform();

		public static void Activate() {
			Social.Active = Instance;
			Debug.Log("Play Games: activated");
		}

		public ILocalUser localUser => this;
		public void Authenticate(Action<bool> alTerminar) {
			Debug.Log("Play Games: sign-in asked, nobody signed in");
			alTerminar(false);
		}
		public void ShowAchievementsUI() => Debug.Log("Play Games: achievements screen");
		public void ShowLeaderboardUI(string tabla) => Debug.Log("Play Games: leaderboard screen " + tabla);
		public void ReportProgress(string id, double progreso, Action<bool> alTerminar) {
			Debug.Log("Play Games: achievement " + id + " " + progreso);
			alTerminar(false);
		}
		public void ReportScore(long puntos, string tabla, Action<bool> alTerminar) {
			Debug.Log("Play Games: score " + puntos + " to " + tabla);
			alTerminar(false);
		}
	}
}
