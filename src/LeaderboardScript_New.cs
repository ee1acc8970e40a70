using UnityEngine;
using System.Collections;

/// <summary>
/// Google Play services for the game: achievements, the leaderboard and the saved game, all
/// through the Java activity's static "ctx" object, as adtest calls it. Sits on "Engine" beside
/// saveDataNew, which keeps the save file.
/// </summary>
public class LeaderboardScript_New : MonoBehaviour {

	private string leaderboardname = "Best Score";

	public void reportAchievement(string id)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) {
				jo.Call ("CallUnlockAchievements", id);
			}
		}
	}

	public void incrementAchievement(string id, int steps)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) {
				jo.Call ("CallUnlockIncrementalAchievements", id, steps);
			}
		}
	}

	public void submitScore(int score)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) {
				jo.Call ("submitScoreOnGBoard", score, leaderboardname);
			}
		}
	}

	/// <summary>
	/// Writes the local save file.
	/// </summary>
	public void savegameLocally()
	{
		GetComponent<saveDataNew>().savegameLocally_island1();
	}

	/// <summary>
	/// Waits for the end of the frame, when the screenshot for the cloud save would be taken (there
	/// is no renderer, so none is), then writes the save file and sends it to the cloud.
	/// </summary>
	public IEnumerator MakeScreenshotAndSaveGameData()
	{
		yield return new WaitForEndOfFrame();
		GetComponent<saveDataNew>().saveGameState();
	}
}
