/*
 * Test harness that forwards sign-in, leaderboard, achievement and cloud-save requests to a Java
 * activity class through Unity's Android bridge. Each call builds a fresh AndroidJavaClass for the
 * activity, reads its static "ctx" object and calls a named method on it, and the using blocks
 * dispose both. OnGUI draws a grid of buttons that drive these calls and the save and load methods
 * of the saveDataNew component on the "Engine" object. Loaded cloud data comes back through
 * onLoadGame, which stores it in static fields that saveDataNew polls from its Update.
 */
using UnityEngine;
using System.Collections;

public class adtest : MonoBehaviour {
	/// <summary>
	/// Holds only the last answer from isLogin; every action queries it again before use.
	/// </summary>
	bool is_login;

	private saveDataNew SDN;
	/// <summary>
	/// Set after a delay once data has arrived; saveDataNew.Update reads it and clears it, so each
	/// load is handled once.
	/// </summary>
	public static bool onloadReturned;
	/// <summary>
	/// Raw text of the last loaded save; null until a load returns.
	/// </summary>
	public static string loadedstring = null ;

	private string color_code="#00a8e6",
	gp_text = "Recommend Us",
	leaderboardname = "Best Score";
	private int score=100 ;
	void Start () {
		// Requires an active object named "Engine" that carries a saveDataNew component.
		SDN=GameObject.Find("Engine").GetComponent<saveDataNew>();

		// Seeds the score at 10 on first run; submit_score adds to this value.
		if(!PlayerPrefs.HasKey("ShowHighestScore")){
			PlayerPrefs.SetInt("ShowHighestScore", 10);
		}
		// Three bridge calls in turn pass the button's text settings, its numeric settings and a
		// visibility flag to the activity.
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) { 
			
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) 
			{
				jo.Call ("intailizeGPlusText",color_code,gp_text,9);
			}
		}
		
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) { 
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) 
			{
				jo.Call ("intailizeGPlusButton",0,10,0);
			} 
		} 
		
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) { 
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) 
			{
				jo.Call ("hideplusOneButton",false);
			}
		}
	
	}
	void onSaved(string data){
		Debug.Log("data saved call back from server,,,,,,,"+data);
	}

	public void onLoadGame(string data)
	{
		loadedstring = data;
		Debug.Log ("loading call back from server,,,,,,," + data);
		StartCoroutine ("callBackWait");
	}
	IEnumerator callBackWait(){
		// This is a scaled-time wait, so it stalls while Time.timeScale is 0; only after it ends
		// does the flag tell saveDataNew that the data is ready.
		yield return new WaitForSeconds(3f);
		onloadReturned = true;
		Debug.Log ("onloadreturn... " + onloadReturned);
		StopCoroutine ("callBackWait");
	}
	// Update is called once per frame
	void Update () {
	
	}

	void score_btn ()
	{
		using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) 
		{
			using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
			{
				is_login=jo.Call<bool>("isLogin");

			}
		}
		// When not signed in, the press starts sign-in instead of opening the leaderboard, so the
		// user must press again after signing in.
		if(!is_login){
			using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) 
			{
				using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
				{
					jo.Call("onSignInButtonClicked");
				}
			}
		} else {
			using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) 
			{
				using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
				{
					jo.Call("onShowLeaderboardsRequested");
				}
			}
		}

	}

	void achievement_ShowOnGP ()
	{
		using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) 
		{
			using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
			{
				is_login=jo.Call<bool>("isLogin");
				
			}
		}
		if(!is_login){
			using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) 
			{
				using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
				{
					jo.Call("onSignInButtonClicked");
				}
			}
		} else {
			using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) 
			{
				using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
				{
					jo.Call("onShowAchievementsRequested");
				}
			}
		}
		
	}


	void OnGUI()
	{
		// GUI.Button returns true only on the frame the button is clicked, so each block runs once
		// per press; the rects are in screen pixels.
		if(GUI.Button(new Rect(100,100,200,100),"Connect"))
		{
			using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) 
			{
				using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
				{
					is_login=jo.Call<bool>("isLogin");

				}
			}
			// Connect only starts sign-in; when the user is already signed in, it does nothing
			// further.
			if(!is_login){
				using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) 
				{
					using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
					{
						jo.Call("onSignInButtonClicked");
					}
				}
			}
		}

		if(GUI.Button(new Rect(300,100,200,100),"achivement"))
		{
			achievement_ShowOnGP();

			
		}
		if(GUI.Button(new Rect(300,300,200,100),"score"))
		{
			
			score_btn();

		}

		if (GUI.Button (new Rect (300, 500, 200, 100), "submit_score")) {
						submit_score ();
				}
		if (GUI.Button (new Rect (500, 500, 200, 100), "sub_ach")) {
			unlock_achiv_non();
				}
		if (GUI.Button (new Rect (100, 500, 200, 100), "inc")) {
			unlock_achiv_inc();
		}
		if (GUI.Button (new Rect (100, 700, 200, 100), "game save")) {
			SDN.saveGameState ();
				}
		if (GUI.Button (new Rect (300, 700, 200, 100), "game load")) {
			SDN.OnLoad();
		}

	}

	void submit_score ()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
						using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) {
				is_login = jo.Call<bool> ("isLogin");
						}
				}

		// A press while signed out changes nothing, including the stored score.
		if (is_login) {
						// Each press raises the stored score by 100 before submitting it; on a
						// fresh install the first press moves it from 10 to 110.
						PlayerPrefs.SetInt ("ShowHighestScore", PlayerPrefs.GetInt ("ShowHighestScore") + 100);

			// This local hides the score field of the same name.
			int score=PlayerPrefs.GetInt ("ShowHighestScore");
				 Debug.Log("Score:"+score);

						using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
								using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) {
										jo.Call ("submitScoreOnGBoard", score, leaderboardname);
								}
						}
				}

	}
	void unlock_achiv_non ()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) {
				jo.Call ("CallUnlockAchievements","achievement_perfect_santorini_island");
			}
		}
	}
	void unlock_achiv_inc ()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) {
				jo.Call ("CallUnlockIncrementalAchievements","achievement_reach_level_50",3);
			}
		}
	}



}
