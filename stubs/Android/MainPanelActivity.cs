// Stand-in for the game's Android activity (com.games.apps.main.MainPanelActivity) that adtest,
// saveDataNew and LeaderboardScript_New reach through AndroidJavaClass: Google Play sign-in,
// leaderboard, achievements and saved games, and the +1 button. Google Play is not rebuilt: this
// keeps what it is given and answers from that.
using System.Collections.Generic;
using UnityEngine;

namespace com.games.apps.main
{
	public class MainPanelActivity
	{
		/// <summary>The running activity, as the Java side's static ctx.</summary>
		public static MainPanelActivity ctx = new MainPanelActivity();
		/// <summary>The object that UnitySendMessage answers reach.</summary>
		public const string unityObject = "Engine";

		public bool signedIn;
		public string shownList;
		public readonly List<string> unlocked = new List<string>();
		public readonly Dictionary<string, int> steps = new Dictionary<string, int>();
		public readonly List<KeyValuePair<string, int>> scores = new List<KeyValuePair<string, int>>();
		public readonly Dictionary<string, string> savedGames = new Dictionary<string, string>();
		public string plusOneText;
		public bool plusOneHidden;

		public bool isLogin() { return signedIn; }
		public void onSignInButtonClicked() { signedIn = true; }
		public void onShowLeaderboardsRequested() { shownList = "leaderboards"; }
		public void onShowAchievementsRequested() { shownList = "achievements"; }
		public void submitScoreOnGBoard(int score, string leaderboard) { scores.Add(new KeyValuePair<string, int>(leaderboard, score)); }
		public void CallUnlockAchievements(string id) { unlocked.Add(id); }
		public void CallUnlockIncrementalAchievements(string id, int count)
		{
			steps.TryGetValue(id, out int n);
			steps[id] = n + count;
		}
		public void saveGameState(string slot, string data, object coverImage, string description) { savedGames[slot] = data; }
		/// <summary>Answers on the next frame with onLoadGame(text), null when the slot is empty.</summary>
		public void loadGameState(string slot)
		{
			savedGames.TryGetValue(slot, out string data);
			Host.Post(() => GameObject.Find(unityObject).SendMessage("onLoadGame", data));
		}
		public void intailizeGPlusText(string color, string text, int size) { plusOneText = text; }
		public void intailizeGPlusButton(int x, int y, int gravity) { }
		public void hideplusOneButton(bool hide) { plusOneHidden = hide; }
	}
}
