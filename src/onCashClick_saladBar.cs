/*
 * Pays out one customer's coin and animates the level's money bar toward the new total. A coin is
 * collected either by a tap or, once manager.isTimeOut turns true, automatically after 1.5 seconds
 * if it is still tagged "cash". Both paths parse the coin's GUIText into coinAmount, add it to the
 * static currentCashAmount shared by all coins, free the matching customer slot and start
 * cashIncrease. cashIncrease saves the amount and calls fillBarFunction, whose fillbar_anim
 * coroutine steps the bar up. When the bar stops, star_active lights the stars earned for the
 * level and the coin object is deactivated.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class onCashClick_saladBar : MonoBehaviour {
	/// <summary>
	/// Label found by name in Start; it shows the shared running total, not this coin's value.
	/// </summary>
	private GameObject current_cash ;
	/// <summary>
	/// Running total of coins collected this level, shared by every coin instance; the bar's fill
	/// fraction is computed from it.
	/// </summary>
	public static int currentCashAmount ;
	private int temp ;
	/// <summary>
	/// Value of the most recently collected coin, read later by cashIncrease, so it must be set
	/// before that coroutine starts.
	/// </summary>
	private int coinAmount ;
	private GameObject total_Cash ;
	public static float final_pos ;
	private GameObject dollar1 ;
	private GameObject doll_anim ;
	private GameObject panel_tut ;
	private GameObject currentCash_icon ;
	public static bool isTip ;
	
	//temporary variables
	private GameObject barFill;
	/// <summary>
	/// Latch set to 1 the first time the timeout is seen, so Update starts the timeout collection
	/// only once per coin.
	/// </summary>
	private byte once;
	private GameObject coinAnimationPlace;
	private LeaderboardScript_New LSN;
	
	/// <summary>
	/// Target fill fraction computed by fillBarFunction and read by both fillbar_anim and
	/// star_active.
	/// </summary>
	private float barFill_value ;
	private float initial_BarValue ;
	private static Dictionary <string,  int> hs;
	private static Dictionary <string,  int> ht;


	void Start () {
		barFill = GameObject.Find("BarFill");
		once = 0;
		temp = 0;
		coinAnimationPlace = GameObject.Find("coinAnimationPlace");
		current_cash = GameObject.Find("current_cash");
		// Showing the shared total at spawn keeps the label in step with coins already collected.
		current_cash.GetComponent<UILabel>().text = currentCashAmount.ToString();
		transform.localScale = new Vector3(0.8f,0.8f,0.8f);
	}
	void Update () {
		// manager.isTimeOut stays set across frames, so without the once latch the coroutine would
		// be started again every frame.
		if(manager.isTimeOut && once ==0)
		{
			once = 1;
			if(transform != null)
			{
				StartCoroutine("time_out_CashClick");
			}
		}
	}
	
	IEnumerator time_out_CashClick()
	{
		// The delay leaves the player time to tap the coin before it is collected automatically.
		yield return new WaitForSeconds(1.5f);
		NewSoundController.Static.Play_coinCollect();




			// Only coins that are still tagged "cash" are collected here, so a coin that was already
			// tapped is neither shown nor paid again.
			if(transform.tag=="cash")
			{
				// Retagging first means a later pass sees the coin as already collected.
				transform.tag="empty";
				transform.FindChild("partical").gameObject.SetActive(true);
				transform.FindChild("partical").transform.FindChild("partical").gameObject.SetActive(true);
				// Unparenting the particle keeps it playing after the coin's renderer is disabled
				// and the coin is later deactivated.
				transform.FindChild("partical").gameObject.transform.parent = null;
				// The object's name, "1" to "4", selects which customer slot in
				// customer_generator_saladBar is freed; any other name pays nothing, though the
				// particle has already fired. For example, a coin named "3" showing "25" adds 25
				// to the total and tags customer3 "empty".
				switch (transform.gameObject.name ){
				case "1":
					// Convert.ToInt32 throws FormatException if the label text is not a whole
					// number.
					coinAmount = Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
							currentCashAmount =currentCashAmount +coinAmount;
							StartCoroutine("cashIncrease");  
							customer_generator_saladBar.customer1.tag = "empty";
							// The sprite and collider are hidden rather than the object
							// deactivated, so this object keeps running its coroutines until the
							// bar animation finishes.
							gameObject.GetComponent<SpriteRenderer>().enabled = false;
							gameObject.GetComponent<BoxCollider>().enabled = false;
							break;
				case "2":
					coinAmount = Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
							currentCashAmount =currentCashAmount +coinAmount;
							StartCoroutine("cashIncrease");  
							customer_generator_saladBar.customer2.tag = "empty";
							gameObject.GetComponent<SpriteRenderer>().enabled = false;
							gameObject.GetComponent<BoxCollider>().enabled = false;
							break;
				case "3":
					coinAmount = Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
						currentCashAmount =currentCashAmount +coinAmount;
							StartCoroutine("cashIncrease");  
							customer_generator_saladBar.customer3.tag = "empty";
							gameObject.GetComponent<SpriteRenderer>().enabled = false;
							gameObject.GetComponent<BoxCollider>().enabled = false;
							break;
				case "4":
					coinAmount = Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
							currentCashAmount =currentCashAmount +coinAmount;
							StartCoroutine("cashIncrease");   
							customer_generator_saladBar.customer4.tag = "empty";
							gameObject.GetComponent<SpriteRenderer>().enabled = false;
							gameObject.GetComponent<BoxCollider>().enabled = false;
							break;
			}
			}
				StopCoroutine("time_out_CashClick");

		
	}
	void OnMouseDown()
	{
		// During the tutorial a coin tap also advances the tutorial panel: if its eighth child is
		// showing, enable_tut is called, and then the eighth and twelfth children are hidden.
		if(PlayerPrefsX.GetBool("isTutorialActive") == true)
		{
			if(GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(7).gameObject.activeSelf)
			{
				GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().enable_tut();
			}
			GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(11).gameObject.SetActive(false);
			GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(7).gameObject.SetActive(false);
		}
		// This path does not check the "cash" tag; for coins named "1" to "4", repeat taps are
		// stopped by disabling the collider below.
		NewSoundController.Static.Play_coinCollect();
		transform.FindChild("partical").gameObject.SetActive(true);
		transform.FindChild("partical").transform.FindChild("partical").gameObject.SetActive(true);
		transform.FindChild("partical").gameObject.transform.parent = null;
		transform.tag="empty";
		switch (transform.gameObject.name){
				case "1":
					coinAmount = Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
					currentCashAmount =currentCashAmount +coinAmount;
					StartCoroutine("cashIncrease");  
					customer_generator_saladBar.customer1.tag = "empty";
					gameObject.GetComponent<SpriteRenderer>().enabled = false;
					gameObject.GetComponent<BoxCollider>().enabled = false;
					break;
				case "2":
					coinAmount = Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
					currentCashAmount =currentCashAmount +coinAmount;
					StartCoroutine("cashIncrease");  
					customer_generator_saladBar.customer2.tag = "empty";
					gameObject.GetComponent<SpriteRenderer>().enabled = false;
					gameObject.GetComponent<BoxCollider>().enabled = false;
					break;
				case "3":
					coinAmount = Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
					currentCashAmount =currentCashAmount +coinAmount;
					StartCoroutine("cashIncrease");  
					customer_generator_saladBar.customer3.tag = "empty";
					gameObject.GetComponent<SpriteRenderer>().enabled = false;
					gameObject.GetComponent<BoxCollider>().enabled = false;
					break;
				case "4":
					coinAmount = Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
					currentCashAmount =currentCashAmount +coinAmount;
					StartCoroutine("cashIncrease");   
					customer_generator_saladBar.customer4.tag = "empty";
					gameObject.GetComponent<SpriteRenderer>().enabled = false;
					gameObject.GetComponent<BoxCollider>().enabled = false;
					break;
				}
	}
	/// <summary>
	/// Adds coinAmount to the persisted Total_Cash and totalEarnings. For example, a saved 100 plus a
	/// coin of 25 becomes 125.
	/// </summary>
	IEnumerator cashIncrease()
	{
			// The bar target is computed first, from currentCashAmount, which the caller has
			// already increased.
			fillBarFunction();
			int currentCash = Convert.ToInt32(current_cash.GetComponent<UILabel>().text);
			// Yields once before the label and the saved totals are updated.
			yield return new WaitForSeconds(0f);
			manager.totalCash = PlayerPrefs.GetInt("Total_Cash");
			current_cash.GetComponent<UILabel>().text = currentCashAmount.ToString();
			
			manager.totalCash = PlayerPrefs.GetInt("Total_Cash");
			manager.totalCash = manager.totalCash + coinAmount;
			// Reading the saved value just before writing it means each coin adds onto whatever
			// earlier coins already stored.
			PlayerPrefs.SetInt("Total_Cash",manager.totalCash);
			PlayerPrefs.SetInt("totalEarnings",PlayerPrefs.GetInt("totalEarnings") + coinAmount);
			// When the isTestingId flag is set, totalEarnings is reset to 0 once it reaches 25000.
			if(PlayerPrefs.GetInt("totalEarnings") >= 25000 && PlayerPrefsX.GetBool("isTestingId") == true)
			{
				PlayerPrefs.SetInt("totalEarnings",0);
			}
			yield return new WaitForSeconds(0.1f);
			StopCoroutine("cashIncrease");
	}

	void fillBarFunction()
	{
		// The target is the level's money as a fraction of levelMaximumMoney; for example, 150 of
		// 300 gives 0.5, and a total above the maximum gives a value above 1.
		barFill_value = (float)currentCashAmount / (float)manager.levelMaximumMoney; 
		initial_BarValue = barFill.GetComponent<UI2DSprite>().fillAmount;
		StartCoroutine("fillbar_anim");
	}
	
	
	/// <summary>
	/// Advances the bar by 0.01, waits briefly, then restarts itself until the fill reaches the
	/// target or 1; going from 0.30 to a target of 0.45 takes about 15 steps. The yellow and green
	/// overlays follow the fill only while it is at or below 0.5 and 0.7, so they stop near the
	/// first two star marks.
	/// </summary>
	IEnumerator fillbar_anim()
	{
		initial_BarValue = barFill.GetComponent<UI2DSprite>().fillAmount;
		yield return new WaitForSeconds(0.01f);
		// The < 1 check stops stepping at a full bar when the target is above 1.
		if(initial_BarValue < barFill_value && initial_BarValue < 1)
		{
			barFill.GetComponent<UI2DSprite>().fillAmount = initial_BarValue+0.01f;
			if(barFill.GetComponent<UI2DSprite>().fillAmount <= 0.5f)
			{
			barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = initial_BarValue+0.01f;
			}
			if(barFill.GetComponent<UI2DSprite>().fillAmount <= 0.7f)
			{
			barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = initial_BarValue+0.01f;
			}
			StartCoroutine("fillbar_anim");
		}
		else{
			// Snapping to the exact target removes overshoot from the 0.01 steps: a target of
			// 0.455 reached as 0.46 is set back to 0.455.
			barFill.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			star_active();
			
			// Deactivating the coin also stops every coroutine still running on it, so the coin's
			// work ends here.
			this.gameObject.SetActive(false);
			StopCoroutine("fillbar_anim");
		}
	}
	/// <summary>
	/// Lights stars from the final fill, with thresholds chosen by level_saladBar.selected_level:
	/// levels up to 5 use 0.5, 0.7 and 0.9; levels 6 to 35 use 0.6, 0.7 and 0.9; later levels use
	/// 0.7, 0.8 and 0.95. Once reached, the yellow and green overlays are pinned at the first and
	/// second thresholds; otherwise they are set to barFill_value.
	/// </summary>
	void star_active()
	{
		if(level_saladBar.selected_level <= 5)
		{
			// For example, a fill of 0.75 on level 3 lights the first two stars and pins the
			// overlays at 0.5 and 0.7.
			if(barFill.GetComponent<UI2DSprite>().fillAmount >= 0.5f)
			{
				barFill.transform.FindChild("star1/str1/str1").gameObject.SetActive(true);
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.5f;
			}
			else{
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if(barFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
			{
				barFill.transform.FindChild("star1/str2/str2").gameObject.SetActive(true);
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.7f;
			}
			else{
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if(barFill.GetComponent<UI2DSprite>().fillAmount >= 0.9f)
			{
				barFill.transform.FindChild("star1/str3/str3").gameObject.SetActive(true);
			}
		}
		else if(level_saladBar.selected_level > 5 &&level_saladBar.selected_level <= 35)
		{
			if(barFill.GetComponent<UI2DSprite>().fillAmount >= 0.6f)
			{
				barFill.transform.FindChild("star2/str1/str1").gameObject.SetActive(true);
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.6f;
			}
			else{
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if(barFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
			{
				barFill.transform.FindChild("star2/str2/str2").gameObject.SetActive(true);
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.7f;
			}
			else{
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if(barFill.GetComponent<UI2DSprite>().fillAmount >= 0.9f)
			{
				barFill.transform.FindChild("star2/str3/str3").gameObject.SetActive(true);
			}
		}
		else if(level_saladBar.selected_level > 35)
		{
			
			
			if(barFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
			{
				barFill.transform.FindChild("star3/str1/str1").gameObject.SetActive(true);
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.7f;
			}
			else{
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if(barFill.GetComponent<UI2DSprite>().fillAmount >= 0.8f)
			{
				barFill.transform.FindChild("star3/str2/str2").gameObject.SetActive(true);
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.8f;
			}
			else{
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if(barFill.GetComponent<UI2DSprite>().fillAmount >= 0.95f)
			{
				barFill.transform.FindChild("star3/str3/str3").gameObject.SetActive(true);
			}
		}
	}
}
