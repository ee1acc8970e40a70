/*
 * Runs an in-game shop panel for two candy items, with coins and candy counts kept in PlayerPrefs.
 * Start finds the panel, shows a count badge for each item whose bought flag is set, then hides
 * the panel. openPuddingPrompt reactivates it, freezes time and refreshes both badges, and
 * cross_btn hides it again. Each buy method spends 250 coins for 9 of its candy and updates its
 * badge, or shows a no-coin animation that false_coinlblAnim hides after a short real-time wait.
 */
using UnityEngine;
using System.Collections;

public class InGamePudding_forth : MonoBehaviour {

	/// <summary>
	/// Found once in Start and kept here, because GameObject.Find returns only active objects and
	/// the panel is deactivated at the end of Start.
	/// </summary>
	GameObject PuddingBuy_inGame;
	public GameObject  pausePrompt ;
	public GameObject black_bg ;

	// Use this for initialization
	void Start () {
		PuddingBuy_inGame = GameObject.Find("PuddingBuy_inGame");

		// A bought item has its bar hidden and its badge shown with the stored count; an item not
		// yet bought keeps its bar.
		if(PlayerPrefsX.GetBool("isCandy1_Bought_forth")){

			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Bar").gameObject.SetActive(false);

			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge").gameObject.SetActive(true);
			
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy1_count_forth").ToString();
		
		}
		
		if(PlayerPrefsX.GetBool("isCandy2_Bought_forth")){
			
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Bar").gameObject.SetActive(false);
			
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge").gameObject.SetActive(true);
			
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy2_count_forth").ToString();
		}

		// The panel is hidden only after the lookups above, which need it to be active.
		PuddingBuy_inGame.SetActive (false);
	}
	
	void Update () 
	{
	}
	
	IEnumerator false_coinlblAnim()
	{
		// Real time, because the shop sets Time.timeScale to 0 while it is open.
		yield return new WaitForSecondsRealtime(0.4f);
		// Both animations are hidden whichever one was shown, so one coroutine serves both
		// buttons.
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/No_coinAnim").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/No_coinAnim").gameObject.SetActive(false);
		StopCoroutine("false_coinlblAnim");
	}
	
	void buyCandy1 ()
	{
		// A player with 250 coins or more can buy; e.g. 300 coins leaves 50 and adds 9 candies.
		if(PlayerPrefs.GetInt("Total_Cash") >= 250)
		{
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - 250);
			PlayerPrefs.SetInt("isCandy1_count_forth", PlayerPrefs.GetInt("isCandy1_count_forth") + 9);
			
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt("isCandy1_count_forth").ToString();
			
		}
		else{
			// The animation stays visible until false_coinlblAnim turns it off.
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/No_coinAnim").gameObject.SetActive(true);
			StartCoroutine("false_coinlblAnim");
		}
	}

	void buyCandy2 ()
	{
		if(PlayerPrefs.GetInt("Total_Cash") >= 250)
		{
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - 250);
			PlayerPrefs.SetInt("isCandy2_count_forth", PlayerPrefs.GetInt("isCandy2_count_forth") + 9);
			
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt("isCandy2_count_forth").ToString();
			
		}
		else{
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/No_coinAnim").gameObject.SetActive(true);
			StartCoroutine("false_coinlblAnim");
		}
	}
	
	public void cross_btn ()
	{  
		PuddingBuy_inGame.SetActive(false);
		black_bg.SetActive (false);
		// If the pause prompt is still open, the shop was opened over it and the game stays
		// frozen; otherwise time runs again.
		if(!pausePrompt.activeSelf)
		{
			Time.timeScale = 1 ;
		}
		NewSoundController.Static.Play_popUpclose ();
	}
	
	void openPuddingPrompt ()
	{
		NewSoundController.Static.Play_popUpin ();
		black_bg.SetActive (true);
		PuddingBuy_inGame.SetActive(true);
		// Time stays frozen while the shop is shown; cross_btn decides whether to resume.
		Time.timeScale = 0 ;
		// Both labels are rewritten on every opening so they show the stored counts, including
		// items whose badges Start left hidden.
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy1_count_forth").ToString();
		
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy2_count_forth").ToString();
	}
}
