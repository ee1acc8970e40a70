/*
 * Handles a cash pickup left by a customer. Tapping it, or the level timing out, adds its amount
 * to the session total and the saved totals, frees the matching customer slot and animates a
 * progress bar toward star thresholds. The pickup's GameObject name, "1" to "4", selects which
 * customer_generator_forth slot gets tagged "empty". Its GUIText holds the amount as an integer
 * string. The static currentCashAmount is shared by every pickup, while coinAmount belongs to each
 * instance. When the bar animation finishes, star_active lights stars for the selected level and
 * the pickup deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class onCashClick_forth : MonoBehaviour {

    private GameObject current_cash;
    /// <summary>
    /// This is static, so every pickup adds to one running session total. Start copies it onto the
    /// "current_cash" label.
    /// </summary>
    public static int currentCashAmount;
    private int temp;
    private int coinAmount;
    private GameObject total_Cash;
    public  static float final_pos;
    private GameObject dollar1;
    private GameObject doll_anim;
    private GameObject panel_tut;
    private GameObject currentCash_icon;
    public static bool isTip;
    private GameObject barFill;
    /// <summary>
    /// A latch that lets the timeout branch in Update start its coroutine only once per pickup.
    /// </summary>
    private byte once;
    private GameObject coinAnimationPlace;
    private LeaderboardScript_New LSN;

    private void Start() {
        barFill = GameObject.Find("BarFill");
        once = 0;
        temp = 0;
        coinAnimationPlace = GameObject.Find("coinAnimationPlace");

        current_cash = GameObject.Find("current_cash");
        current_cash.GetComponent<UILabel>().text = currentCashAmount.ToString();
        // Pins the pickup's local height to 0.8 and depth to 0, keeping its x.
        transform.localPosition = new Vector3(transform.localPosition.x, 0.8f, 0);
        
    }

    // Update is called once per frame
    private void Update() {
        // manager.isTimeOut is polled every frame. once is set before the coroutine starts, so
        // later frames skip this branch.
        if (manager.isTimeOut && once == 0) {
            once = 1;

            if (transform != null) {
                StartCoroutine("time_out_CashClick");
            }
        }
    }


    /// <summary>
    /// Collects the cash by itself when time runs out, after a 1.5 second delay, only while the tag
    /// is still "cash", so a pickup that was already tapped is neither shown nor paid twice.
    /// </summary>
    private IEnumerator time_out_CashClick() {
        yield return new WaitForSeconds(1.5f);
        // The sound plays before the tag check, so it also plays at timeout for a pickup that was
        // already tapped.
        NewSoundController.Static.Play_coinCollect();
        if (transform.tag == "cash") {
            transform.tag = "empty";
            transform.FindChild("partical").gameObject.SetActive(true);
            transform.FindChild("partical").transform.FindChild("partical").gameObject.SetActive(true);
            // Detaching the particle child keeps it active when this pickup is later deactivated
            // at the end of fillbar_anim.
            transform.FindChild("partical").gameObject.transform.parent = null;

        // A name outside "1" to "4" pays nothing and frees no customer, but the pickup still loses
        // its "cash" tag.
        switch (transform.gameObject.name) {
            case "1":

                // Convert.ToInt32 throws on text that is not a whole number, such as "12.5". A
                // null text gives 0, and "25" adds 25.
                coinAmount = System.Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
                currentCashAmount = currentCashAmount + coinAmount;
                StartCoroutine("cashIncrease");

                customer_generator_forth.customer1.tag = "empty";

                // The pickup is hidden and made unclickable but stays active, so the cashIncrease
                // and bar coroutines running on it continue.
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                break;
            case "2":
                coinAmount = System.Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
                currentCashAmount = currentCashAmount + coinAmount;
                StartCoroutine("cashIncrease");

                customer_generator_forth.customer2.tag = "empty";

                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                break;
            case "3":
                coinAmount = System.Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
                currentCashAmount = currentCashAmount + coinAmount;
                StartCoroutine("cashIncrease");

                customer_generator_forth.customer3.tag = "empty";

                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                break;
            case "4":
                coinAmount = System.Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
                currentCashAmount = currentCashAmount + coinAmount;
                StartCoroutine("cashIncrease");

                customer_generator_forth.customer4.tag = "empty";


                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                break;
        }
        }
        StopCoroutine("time_out_CashClick");
    }

    private void OnMouseDown() {
        // Unlike the timeout path, there is no tag check here. Repeat taps are stopped only by the
        // collider being disabled in the switch below.
        NewSoundController.Static.Play_coinCollect();


        transform.FindChild("partical").gameObject.SetActive(true);
        transform.FindChild("partical").transform.FindChild("partical").gameObject.SetActive(true);
        transform.FindChild("partical").gameObject.transform.parent = null;

        // Tagging "empty" before paying makes the timeout coroutine skip payment for this pickup.
        transform.tag = "empty";
        switch (transform.gameObject.name) {
            case "1":

                coinAmount = System.Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
                currentCashAmount = currentCashAmount + coinAmount;
                StartCoroutine("cashIncrease");

                customer_generator_forth.customer1.tag = "empty";

                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                break;
            case "2":
                coinAmount = System.Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
                currentCashAmount = currentCashAmount + coinAmount;
                StartCoroutine("cashIncrease");

                customer_generator_forth.customer2.tag = "empty";

                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                break;
            case "3":
                coinAmount = System.Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
                currentCashAmount = currentCashAmount + coinAmount;
                StartCoroutine("cashIncrease");

                customer_generator_forth.customer3.tag = "empty";

                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                break;
            case "4":
                coinAmount = System.Convert.ToInt32(gameObject.GetComponent<GUIText>().text);
                currentCashAmount = currentCashAmount + coinAmount;
                StartCoroutine("cashIncrease");

                customer_generator_forth.customer4.tag = "empty";


                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                break;
        }
    }

    /// <summary>
    /// Adds coinAmount to the persisted "Total_Cash" and "totalEarnings". It reads coinAmount after
    /// a zero-second yield, so a later collection that overwrites coinAmount in that frame changes
    /// the amount saved.
    /// </summary>
    private IEnumerator cashIncrease() {

        // The caller has already added coinAmount to currentCashAmount, so the bar animates toward
        // the new session total.
        fillBarFunction();

        int currentCash = System.Convert.ToInt32(current_cash.GetComponent<UILabel>().text);

        yield return new WaitForSeconds(0f);

        manager.totalCash = PlayerPrefs.GetInt("Total_Cash");
        // The label shows the shared session total, not the saved Total_Cash.
        current_cash.GetComponent<UILabel>().text = currentCashAmount.ToString();

        manager.totalCash = PlayerPrefs.GetInt("Total_Cash");
        // Read-modify-write on the saved total: with Total_Cash 100 and coinAmount 25, it stores
        // 125, and manager.totalCash holds the same value.
        manager.totalCash = manager.totalCash + coinAmount;
        PlayerPrefs.SetInt("Total_Cash", manager.totalCash);

        PlayerPrefs.SetInt("totalEarnings", PlayerPrefs.GetInt("totalEarnings") + coinAmount);
        // When the "isTestingId" flag is set, totalEarnings goes back to 0 once it reaches 25000.
        if (PlayerPrefs.GetInt("totalEarnings") >= 25000 && PlayerPrefsX.GetBool("isTestingId")) {
               PlayerPrefs.SetInt("totalEarnings", 0);
         }

        yield return new WaitForSeconds(0.1f);

        StopCoroutine("cashIncrease");
    }




    private float barFill_value;
    private float initial_BarValue;

    private void fillBarFunction() {

        // The target fill is the session total as a fraction of manager.levelMaximumMoney; for
        // example, 300 of 1000 gives 0.3. Nothing here clamps it, so it can exceed 1.
        barFill_value = (float)currentCashAmount / (float)manager.levelMaximumMoney;
		initial_BarValue = barFill.GetComponent<UI2DSprite>().fillAmount;
		StartCoroutine("fillbar_anim");

    }

	/// <summary>
	/// Each step waits 0.01 s, adds 0.01 to the bar's current fill and starts a fresh copy of
	/// itself, so 0.3 to 0.5 takes about 20 steps. The steps stop when the bar reaches the target
	/// or 1.
	/// </summary>
	private IEnumerator fillbar_anim() {
		initial_BarValue = barFill.GetComponent<UI2DSprite>().fillAmount;

		yield return new	WaitForSeconds(0.01f);
		if (initial_BarValue < barFill_value && initial_BarValue < 1f) {
			barFill.GetComponent<UI2DSprite>().fillAmount = initial_BarValue + 0.01f;
			// The yellow and green bars follow the main bar only up to 0.5 and 0.7. star_active
			// then sets their final values for the selected level's thresholds.
			if(barFill.GetComponent<UI2DSprite>().fillAmount <= 0.5f){
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = initial_BarValue + 0.01f;

			}
			if(barFill.GetComponent<UI2DSprite>().fillAmount <= 0.7f){
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = initial_BarValue + 0.01f;

			}

			StartCoroutine("fillbar_anim");
			
		} else {
			// The last step can overshoot by under 0.01, so snapping may lower the bar slightly.
			// For example, 0.295 steps to 0.305, then snaps to a target of 0.3.
			barFill.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			star_active();
			// Deactivating the pickup also stops any coroutines still running on it.
			gameObject.SetActive(false);
			StopCoroutine("fillbar_anim");
		}

		
	}


	private void star_active(){

		// Thresholds depend on the selected level. Levels up to 5 use 0.5, 0.7 and 0.9; levels 6
		// to 35 use 0.6, 0.7 and 0.9; higher levels use 0.7, 0.8 and 0.95. Each threshold reached
		// lights a star under that band's "starN" parent.
		if (level_forth.selected_level <= 5) {
		    if(barFill.GetComponent<UI2DSprite>().fillAmount >=  0.5f){
		        barFill.transform.FindChild("star1/str1/str1").gameObject.SetActive(true);
		        // At or past a threshold, the yellow bar is capped at that threshold; below it,
		        // the bar takes barFill_value. For example, 0.42 in level 3 leaves both yellow and
		        // green at 0.42.
		        barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.5f;
		    }
		    else{
		        barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;  
		    }
		    if(barFill.GetComponent<UI2DSprite>().fillAmount >=  0.7f){
		        barFill.transform.FindChild("star1/str2/str2").gameObject.SetActive(true);
		        barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.7f;
		    }
		    else{
		        barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;  
		    }
		    if(barFill.GetComponent<UI2DSprite>().fillAmount >=  0.9f){
		        barFill.transform.FindChild("star1/str3/str3").gameObject.SetActive(true);
		    }
		}

		else if (level_forth.selected_level > 5 && level_forth.selected_level <= 35) {

		    // This middle band raises only the first star's threshold to 0.6. The second and third
		    // match levels up to 5.
		    if(barFill.GetComponent<UI2DSprite>().fillAmount >=  0.6f){
		        barFill.transform.FindChild("star2/str1/str1").gameObject.SetActive(true);
		        barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.6f;
		    }
		    else{
		        barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;  
		    }
		    if(barFill.GetComponent<UI2DSprite>().fillAmount >=  0.7f){
		        barFill.transform.FindChild("star2/str2/str2").gameObject.SetActive(true);
		        barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.7f;
		    }
		    else{
		        barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;  
		    }
		    if(barFill.GetComponent<UI2DSprite>().fillAmount >=  0.9f){
		        barFill.transform.FindChild("star2/str3/str3").gameObject.SetActive(true);
		    }
		
		}
		else if(level_forth.selected_level > 35){
		    

		    // From level 36 on, all three thresholds are higher, and the last star needs 0.95 of
		    // the level maximum.
		    if(barFill.GetComponent<UI2DSprite>().fillAmount >=  0.7f){
		        barFill.transform.FindChild("star3/str1/str1").gameObject.SetActive(true);
		        barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.7f;
		    }
		    else{
		        barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;  
		    }
		    if(barFill.GetComponent<UI2DSprite>().fillAmount >=  0.8f){
		        barFill.transform.FindChild("star3/str2/str2").gameObject.SetActive(true);
		        barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.8f;
		    }
		    else{
		        barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;  
		    }
		    if(barFill.GetComponent<UI2DSprite>().fillAmount >=  0.95f){
		        barFill.transform.FindChild("star3/str3/str3").gameObject.SetActive(true);
		    }
		
		}
	}

}
