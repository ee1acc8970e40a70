/*
 * Runs an in-game shop popup that sells three candy items for 99 each from the "Total_Cash"
 * balance kept in PlayerPrefs. Start caches the popup object, restores the badges of items already
 * flagged as bought, then hides it. openPuddingPrompt shows the popup, pauses time and refreshes
 * the counts, and cross_btn closes it. Each buy method either pays and adds to its item's count,
 * or briefly shows that item's no-coin indicator.
 */
using UnityEngine;
using System.Collections;

public class InGamePudding_saladbar : MonoBehaviour {
	private GameObject PuddingBuy_inGame;
	public GameObject pausePrompt;
	public GameObject	black_bg;
		
	// Use this for initialization
	private void Start () 
	{
		PuddingBuy_inGame = GameObject.Find("PuddingBuy_inGame");
		
		// For each item flagged as bought, the bar is swapped for a badge whose label shows the
		// stored count.
		if(PlayerPrefsX.GetBool("isCandy1_Bought_saladBar")){
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Bar").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge").gameObject.SetActive(true);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy1_count_saladBar").ToString();
		}
		if(PlayerPrefsX.GetBool("isCandy2_Bought_saladBar")){
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Bar").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge").gameObject.SetActive(true);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy2_count_saladBar").ToString();
		}
		if(PlayerPrefsX.GetBool("isCandy3_Bought_saladBar")){		
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy3/Bar").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy3/Badge").gameObject.SetActive(true);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy3/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy3_count_saladBar").ToString();
		}
		
		PuddingBuy_inGame.SetActive(false);
	}
	
	private void Update ()
	{
		
	}
	
	IEnumerator false_coinlblAnim()
	{
		// Real time is used because openPuddingPrompt sets timeScale to 0, and a scaled wait would
		// not finish while the popup is open.
		yield return new WaitForSecondsRealtime(0.4f);
		// All three indicators are hidden, whichever item's purchase failed.
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/No_coinAnim").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/No_coinAnim").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy3/No_coinAnim").gameObject.SetActive(false);
		StopCoroutine("false_coinlblAnim");
		
	}
	
	void buyCandy1()
	{
		// Each purchase costs 99 and adds 9 to the item's count. For example, a balance of 150
		// becomes 51 and a count of 0 becomes 9. A balance of 98 takes the else branch.
		if(PlayerPrefs.GetInt("Total_Cash") >= 99){
		NewSoundController.Static.Play_itemBuy();
		PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash") - 99);
		PlayerPrefs.SetInt("isCandy1_count_saladBar",PlayerPrefs.GetInt("isCandy1_count_saladBar") + 9);
		// Only the badge label is updated here. The bar and badge visibility and the bought flag
		// are left unchanged.
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy1_count_saladBar").ToString();
		}
		else{
		// The indicator is turned on here and turned off by false_coinlblAnim after 0.4 real
		// seconds.
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/No_coinAnim").gameObject.SetActive(true);
		StartCoroutine("false_coinlblAnim");
		
		}
		
	}
	void buyCandy2()
	{
		if(PlayerPrefs.GetInt("Total_Cash") >= 99){
		NewSoundController.Static.Play_itemBuy();
		PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash") - 99);
		PlayerPrefs.SetInt("isCandy2_count_saladBar",PlayerPrefs.GetInt("isCandy2_count_saladBar") + 9);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy2_count_saladBar").ToString();
		}
		else{
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/No_coinAnim").gameObject.SetActive(true);
		StartCoroutine("false_coinlblAnim");
		}
		
	}
	void buyCandy3()
	{
		if(PlayerPrefs.GetInt("Total_Cash") >= 99){
		NewSoundController.Static.Play_itemBuy();
		PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash") - 99);
		PlayerPrefs.SetInt("isCandy3_count_saladBar",PlayerPrefs.GetInt("isCandy3_count_saladBar") + 9);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy3/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy3_count_saladBar").ToString();
		}
		else{
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy3/No_coinAnim").gameObject.SetActive(true);
		StartCoroutine("false_coinlblAnim");
		}
	}
	
	public void cross_btn()
	{
		PuddingBuy_inGame.SetActive(false);
		black_bg.SetActive(false);
		// Time stays frozen if the pause prompt is still showing underneath, so closing this popup
		// does not resume play behind the pause menu.
		if(pausePrompt.activeSelf == false){
			Time.timeScale = 1;
		}
		NewSoundController.Static.Play_popUpclose();
	}
	
	void openPuddingPrompt()
	{
		NewSoundController.Static.Play_popUpin();
		black_bg.SetActive(true);
		PuddingBuy_inGame.SetActive(true);
		// The game is paused while the popup is open, and cross_btn is what resumes it.
		Time.timeScale = 0;
		
		// Counts are re-read from PlayerPrefs on every open, so the labels match the stored
		// values.
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy1_count_saladBar").ToString();
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy2_count_saladBar").ToString();
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy3/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy3_count_saladBar").ToString();
	}
}
