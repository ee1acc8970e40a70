/*
 * Runs one salad-bar level scene. Start resets shared static state, reads the level setup through
 * DataEntry_saladBar and fills the HUD, and the self-restarting timer coroutine then counts the
 * level clock down until it sets manager.isTimeOut. Every frame, Update compares that flag,
 * customer_generator_saladBar.allCustomersDone and the cash earned against manager.levelTarget,
 * and once no object tagged "cash" is left it ends the level as a win or a loss. The win path uses
 * levelComplete_routine to store unlocks, score, stars, cash bonuses and achievement streaks in
 * PlayerPrefs, while the loss path shows the failed window. Button handlers pause, resume, reload,
 * advance or leave the level, and the tutorial handlers step through the children of
 * tutorial_panel.
 */
using UnityEngine;
using System;
using System.Collections;

public class loadLevels_saladBar : MonoBehaviour {
	
	/// <summary>
	/// Set on both the win and the loss path in Update. Because it is static, other scripts can
	/// read it, and Start must clear it again on each scene load.
	/// </summary>
	public static bool isLevelComplete = false;
	private GameObject currentLoadedLevel, customerLeft_lbl, levelCompletePrompt, levelFailedPrompt, inGamePrompt, paused_prompt, mint, sec, current_cash, total_Cash, coins,
	serverd_customer, lost_customer, coins_fail, lost_customer_fail;
	private byte once = 1;
	private byte oneTym = 0;
	private string leaderboardname = "Best Score";
	/// <summary>
	/// Remaining level time, loaded from manager.levelTimeMint and levelTimeSec in Start and
	/// counted down by timer. When tym_mint reaches -1, the time is out.
	/// </summary>
	private int tym_mint, tym_sec;
	public GameObject blk_bg;
	private Animator animator;
	private GameObject pauseBtn;
	public Animator pauseAnim,levelCompleteAnim,levelFailAnim;
	public static int bonus_amount = 0;
	public Animator buyCashAnim;
	public Animator rate_usAnim;
	/// <summary>
	/// While this is true, timer stops decreasing the seconds. Start sets it when the tutorial is
	/// active and nextTut_1 clears it.
	/// </summary>
	public static bool isStoreOpenInGamePlay = false;
	public static bool isGenerate_customer =false;
	private GameObject BarFill;
	private bool temp1 = false;
	private GameObject InGamePanel;
	private System.DateTime pack4BuyingDate;
	private System.DateTime currentDate;
	public GameObject PuddingBuy_inGame,PuddingBtn;
	
	int temp4 = 0;
	private showLevelPrompt_saladBar SLP;

	public GameObject shutter;
	
	LeaderboardScript_New LSN;
	DataEntry_saladBar DES;
	public GameObject tutorial_panel;
	public static int lastModeLoaded;
	/// <summary>
	/// Stars earned in levelComplete_routine, from 1 to 3, which are compared with the stored best
	/// before saving.
	/// </summary>
	private int currentLevelStar=0	;
	/// <summary>
	/// Scene objects are looked up by name, so each named object must exist or the later
	/// GetComponent and SetActive calls throw. Statics are reset here because Unity keeps static
	/// fields across scene loads, including reloads of this same scene.
	/// </summary>
	void Start(){
		temp4 = 0;
		SLP = GameObject.Find ("level_buy_panel").GetComponent<showLevelPrompt_saladBar>();
		LSN = GameObject.Find("Engine").GetComponent<LeaderboardScript_New>();
		DES = GameObject.Find("levelLoader").GetComponent<DataEntry_saladBar>();
		
		if(!PlayerPrefs.HasKey("HighScore"))
		{
			PlayerPrefs.SetInt("HighScore",0);
		}
		
		InGamePanel = GameObject.Find("InGamePanel");
		temp1 = false;
		BarFill = GameObject.Find("BarFill");
		isGenerate_customer = false;
		isStoreOpenInGamePlay = false;
		once = 1;
		bonus_amount = 0;
		
		isLevelComplete = false;
		
		pauseBtn = GameObject.Find("pause_btn");
		pauseBtn.SetActive(true);
		oneTym = 0;
		tym_sec = 0;
		tym_mint =0;
		manager.isTimeOut = false;
		
		blk_bg.SetActive(false);
		
		coins = GameObject.Find("coins");
		serverd_customer = GameObject.Find("server_customer");
		lost_customer = GameObject.Find("lost_customer");
		
		coins_fail = GameObject.Find("coins_fail");
		lost_customer_fail = GameObject.Find("lost_customer_fail");
		customerLeft_lbl = GameObject.Find("remaingCustomer");
		levelCompletePrompt = GameObject.Find ("Window-Completed");
		levelFailedPrompt = GameObject.Find ("Window-Failed");
		inGamePrompt = GameObject.Find ("InGamePanel");
		paused_prompt = GameObject.Find ("Window-Paused");
		mint = GameObject.Find("mint");
		sec = GameObject.Find("sec");
		total_Cash= GameObject.Find("cash_img_total/total_cash");
				
		current_cash = GameObject.Find("current_cash");
		
		levelCompletePrompt.transform.FindChild("prompt/star1").gameObject.SetActive(false);
		levelCompletePrompt.transform.FindChild("prompt/star2").gameObject.SetActive(false);
		levelCompletePrompt.transform.FindChild("prompt/star3").gameObject.SetActive(false);
		
		levelCompletePrompt.SetActive(false);
		levelFailedPrompt.SetActive(false);
		inGamePrompt.SetActive(true);
		paused_prompt.SetActive(false);
		
		// The manager values read below (totalCustomers, levelTimeMint, levelTimeSec) are read
		// only after this call has run.
		DES.dataEntry();
		
		customerLeft_lbl.GetComponent<UILabel>().text = manager.totalCustomers.ToString();
		
		onCashClick_saladBar.currentCashAmount = 0;
		customers_saladBar.customerServed = 0;
		
		current_cash.GetComponent<UILabel>().text = onCashClick_saladBar.currentCashAmount.ToString();
		
		tym_mint = manager.levelTimeMint;

		tym_sec = manager.levelTimeSec;
		
		// The minute label gets a single "0" in front, so 3 minutes shows as "03".
		mint.GetComponent<UILabel>().text = "0"+manager.levelTimeMint.ToString();
		
		sec.GetComponent<UILabel>().text = manager.levelTimeSec.ToString();
		
		manager.totalCash = PlayerPrefs.GetInt("Total_Cash");
		total_Cash.GetComponent<UILabel>().text = manager.totalCash.ToString();	
		
		// Shows the bar marker for the star tier used by levelComplete_routine: levels up to 5, 6
		// to 35, and above 35. A level of 0 or less falls into the first tier.
		if(level_saladBar.selected_level<=5){
			InGamePanel.transform.FindChild("cash_img_current/BarFill/star1").gameObject.SetActive(true);
		}else if(level_saladBar.selected_level>5 && level_saladBar.selected_level<=35){
			InGamePanel.transform.FindChild("cash_img_current/BarFill/star1").gameObject.SetActive(false);
			InGamePanel.transform.FindChild("cash_img_current/BarFill/star2").gameObject.SetActive(true);
		}else if(level_saladBar.selected_level>35){
			InGamePanel.transform.FindChild("cash_img_current/BarFill/star1").gameObject.SetActive(false);
			InGamePanel.transform.FindChild("cash_img_current/BarFill/star3").gameObject.SetActive(true);
		}
		
		// Both branches start the timer at once and keep the shutter hidden.
		if(PlayerPrefsX.GetBool("isTutorial"))
		{
			StartCoroutine("timer");
			
			shutter.SetActive(false);
		}
		else
		{
			shutter.SetActive(false);
			StartCoroutine("timer");
		}
		
		AdsManager.bannerhideAds();
		
		// With the tutorial active, the black overlay and isStoreOpenInGamePlay keep the clock
		// still, the first tutorial step (child 0) is shown and the pause button is hidden.
		if(PlayerPrefsX.GetBool("isTutorialActive"))
		{
			blk_bg.SetActive(true);
			isStoreOpenInGamePlay = true;
			tutorial_panel.transform.GetChild(0).gameObject.SetActive(true);
			pauseBtn.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Hides the HUD during two seconds of shutter animation, then starts the timer chain.
	/// </summary>
	IEnumerator shutter_open()
	{
		InGamePanel.SetActive(false);
		
		yield return new WaitForSeconds(1f);
		shutter.GetComponent<Animator>().enabled = true;
		NewSoundController.Static.Play_shutter_open();
		yield return new WaitForSeconds(1f);
		shutter.SetActive(false);
		InGamePanel.SetActive(true);
		StartCoroutine("timer");
		StopCoroutine("shutter_open");
	}
	
	private void Update() {
		
		// Adds the cash stored under "ActualCash" into "Total_Cash" once per raised flag, then
		// zeroes ActualCash so the same amount cannot be added twice.
		if(StoreManagerScript.isOnceUpdateValue)
		{
			StoreManagerScript.isOnceUpdateValue = false;
			
			PlayerPrefs.SetInt("Total_Cash",(PlayerPrefs.GetInt("ActualCash")+PlayerPrefs.GetInt("Total_Cash")));
			
			
			PlayerPrefs.SetInt("ActualCash",0);
		}
		
		
		
		// -1 is SleepTimeout.NeverSleep, which keeps the screen on during play. Both settings are
		// applied again every frame.
		Screen.sleepTimeout = -1;
		Input.multiTouchEnabled = false;
		
		// A win needs time out or all customers done, plus cash at or above the target. && binds
		// tighter than ||, so each side of the || is one whole case. Example: with target 500,
		// cash 500 and time out, this branch runs; cash 499 goes to the loss branch below.
		if(manager.isTimeOut && onCashClick_saladBar.currentCashAmount >= manager.levelTarget || customer_generator_saladBar.allCustomersDone && onCashClick_saladBar.currentCashAmount >= manager.levelTarget)
		{
			paused_prompt.SetActive(false);
			Time.timeScale = 1f;
		       // The ending waits until no "cash"-tagged object is left. Until then the branch
		       // runs again every frame.
		       if(GameObject.FindGameObjectsWithTag("cash").Length == 0)
			{
				// timer was started by name, so stopping it by the same string cancels its pending
				// next tick.
				StopCoroutine("timer");
				isLevelComplete = true;
				// Clearing both trigger flags makes the condition false on the next frame, so this
				// ending runs only once.
				manager.isTimeOut = false;
				customer_generator_saladBar.allCustomersDone = false;
				blk_bg.SetActive(true);
				isLevelComplete = true;
				
				
				NewSoundController.Static.Play_levelComplete();
				
				manager.rateUs_counting= PlayerPrefs.GetInt("rateUs_counting");
				manager.rateUs_counting++;
				PlayerPrefs.SetInt("rateUs_counting",manager.rateUs_counting);
				
				StartCoroutine("levelComplete_routine");
				
				if(level_saladBar.selected_level==1)
				{
					PlayerPrefsX.SetBool("firstTymCompleteLevel",true);
				}
				
				if(level_saladBar.selected_level < 60)
				{
					// The unlock array is 0-based and indexed by the finished level number.
					// Finishing level 3 writes index 3, which chkLevel reads as the unlock flag of
					// level 4.
					levelstardata_saladBar.Level_no_arraySaladBar = PlayerPrefsX.GetIntArray("Level_no_arraySaladBar");
					
					levelstardata_saladBar.Level_no_arraySaladBar[level_saladBar.selected_level] = 1;

			
					PlayerPrefsX.SetIntArray("Level_no_arraySaladBar",levelstardata_saladBar.Level_no_arraySaladBar);
				}
				
				// HighScore is a running total of cash across every completed level, not a best
				// for one level.
				PlayerPrefs.SetInt("HighScore",PlayerPrefs.GetInt("HighScore")+onCashClick_saladBar.currentCashAmount);
		        LSN.submitScore(PlayerPrefs.GetInt("HighScore"));
			}
		}else if(manager.isTimeOut && onCashClick_saladBar.currentCashAmount < manager.levelTarget || customer_generator_saladBar.allCustomersDone && onCashClick_saladBar.currentCashAmount < manager.levelTarget)
		{
			paused_prompt.SetActive(false);
			Time.timeScale = 1f;
			// Same wait for "cash" objects as the win branch, and the same clearing of flags so
			// the loss runs once.
			if(GameObject.FindGameObjectsWithTag("cash").Length == 0)
			{
				isLevelComplete = true;
				customer_generator_saladBar.allCustomersDone = false;
				StopCoroutine("timer");
				manager.isTimeOut = false;
				
				PuddingBtn.SetActive(false);
				PuddingBuy_inGame.SetActive(false);
				paused_prompt.SetActive(false);
				pauseBtn.SetActive(false);
				blk_bg.SetActive(true);
				
				GameObject level_1 = GameObject.Find("level_1");
				level_1.SetActive(false);
				NewSoundController.Static.Play_levelfail();
				levelFailedPrompt.SetActive(true);
				// The failed window shows "Level N" as text. Unlike the completion label, it is
				// never parsed back to a number.
				levelFailedPrompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text = "Level "+level_saladBar.selected_level.ToString();
				levelFailedPrompt.transform.FindChild("prompt/TargetValue").gameObject.GetComponent<UILabel>().text = manager.levelTarget.ToString();
				
				pauseBtn.SetActive(false);
				AdsManager.bannerShowAds();
				StartCoroutine("startAdd");
				StartCoroutine("levelFail_routine");
			}
		}
	}
	
	/// <summary>
	/// After half a second, raises AdsManager.showFullAddCounter. Both the win and the loss path
	/// start this.
	/// </summary>
	IEnumerator startAdd()
	{
		yield return new WaitForSeconds(0.5f);
    	AdsManager.showFullAddCounter++;
		StopCoroutine("startAdd");
	}
	/// <summary>
	/// Freezes time after 0.7 seconds. WaitForSeconds counts scaled time, so the wait has to finish
	/// before timeScale becomes 0.
	/// </summary>
	IEnumerator pause_game_intut()
	{
		yield return new WaitForSeconds(0.7f);
		Time.timeScale = 0;
		StopCoroutine("pause_game_intut");
	}
	
	
	
	
	/// <summary>
	/// Restores the volume and time scale, which a pause may have zeroed, then reloads the gameplay
	/// scene after 0.5 seconds.
	/// </summary>
	public void reloadBtn()
	{
		AudioListener.volume = 1f;
		Time.timeScale = 1f;
		
		if(levelCompletePrompt.activeSelf)
		{
			// The completion window's level_no label holds a bare number set in
			// levelComplete_routine, which is why Convert.ToInt32 can read it back.
			level_saladBar.selected_level = System.Convert.ToInt32(levelCompletePrompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text);
		}
		NewSoundController.Static.Play_btnclick();
		StartCoroutine("reloadCoroutine");
	}
	
	
	/// <summary>
	/// Reads the finished level from the completion window and steps to the next number, so 10
	/// becomes 11. chkLevel then decides between loading that level and showing a purchase prompt.
	/// </summary>
	public void nextBtn()
	{
		AudioListener.volume = 1f;
		NewSoundController.Static.Play_btnclick();
		Time.timeScale = 1f;
		
		levelstardata_saladBar.Level_no_arraySaladBar = PlayerPrefsX.GetIntArray("Level_no_arraySaladBar");
		
		level_saladBar.selected_level = System.Convert.ToInt32(levelCompletePrompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text);
		level_saladBar.selected_level++;
		
		chkLevel(SLP);
	}

	/// <summary>
	/// Static, so it can run without an instance. It reloads the unlock array from PlayerPrefs
	/// first, and if the selected level is still locked (its slot is 0), nothing happens.
	/// </summary>
	public static void chkLevel(showLevelPrompt_saladBar SLP)
	{
		levelstardata_saladBar.Level_no_arraySaladBar = PlayerPrefsX.GetIntArray("Level_no_arraySaladBar");
		// The unlock flag of level N sits at index N-1, so level 1 reads index 0. A selected_level
		// of 0 or less would index out of range.
		if(levelstardata_saladBar.Level_no_arraySaladBar[(level_saladBar.selected_level-1)]!=0)
		{

			// Some levels need an item before they load; when it is missing, the buy prompt is
			// raised instead. Example: level 11 with hotTeaCount_saladBar at 0 sets prompt_no to
			// 11 and sets is_show_levelprompt.
			if(level_saladBar.selected_level==4&& !PlayerPrefsX.GetBool("isSalad_Bought_saladBar"))
			{
				NewSoundController.Static.Play_popUpin();
				SLP.prompt_no = level_saladBar.selected_level;
				SLP.is_show_levelprompt = true;
				
			}else if(level_saladBar.selected_level==11 && PlayerPrefs.GetInt("hotTeaCount_saladBar")<1)
			{
				NewSoundController.Static.Play_popUpin();
				SLP.prompt_no = level_saladBar.selected_level;
				SLP.is_show_levelprompt = true;
				
			}else if(level_saladBar.selected_level==16 && !PlayerPrefsX.GetBool("isNodle_Bought_saladBar"))
			{
				NewSoundController.Static.Play_popUpin();
				SLP.prompt_no = level_saladBar.selected_level;
				SLP.is_show_levelprompt = true;
				
			}else if(level_saladBar.selected_level==21 && !PlayerPrefsX.GetBool("isCandy1_Bought_saladBar"))
			{
				NewSoundController.Static.Play_popUpin();
				SLP.prompt_no = level_saladBar.selected_level;
				SLP.is_show_levelprompt = true;
				
			}else if(level_saladBar.selected_level==27 && !PlayerPrefsX.GetBool("isNacho_Bought_saladBar"))
			{
				NewSoundController.Static.Play_popUpin();
				SLP.prompt_no = level_saladBar.selected_level;
				SLP.is_show_levelprompt = true;
				
			}else if(level_saladBar.selected_level==31 && PlayerPrefs.GetInt("frenchFryCount_saladBar")<1)
			{
				NewSoundController.Static.Play_popUpin();
				SLP.prompt_no = level_saladBar.selected_level;
				SLP.is_show_levelprompt = true;
				
			}else if(level_saladBar.selected_level==40 && !PlayerPrefsX.GetBool("isCandy2_Bought_saladBar"))
			{
				NewSoundController.Static.Play_popUpin();
				SLP.prompt_no = level_saladBar.selected_level;
				SLP.is_show_levelprompt = true;
				
			}else if(level_saladBar.selected_level==45 && !PlayerPrefsX.GetBool("isCandy3_Bought_saladBar"))
			{
				NewSoundController.Static.Play_popUpin();
				SLP.prompt_no = level_saladBar.selected_level;
				SLP.is_show_levelprompt = true;
				
			}else{
				// Every other unlocked level loads the gameplay scene directly.
				Application.LoadLevel("saladBar_gameplay");
			}
			
		}
		
	}
	
	/// <summary>
	/// Returns to the level screen after 0.3 seconds.
	/// </summary>
	IEnumerator nextCoroutine()
	{
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("levelScreen_saladbar");
		StopCoroutine("nextCoroutine");
	}
	
	
	IEnumerator reloadCoroutine()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("saladBar_gameplay");
		StopCoroutine("reloadCoroutine");
	}
	
	/// <summary>
	/// Unfreezes time and sound before the 0.4-second delay, which runs in scaled time and could
	/// not finish while timeScale is 0.
	/// </summary>
	public void homeBtn()
	{
		AudioListener.volume = 1f;
		Time.timeScale = 1f;
		NewSoundController.Static.Play_btnclick();
		StartCoroutine("homeCoroutine");
		AdsManager.bannerShowAds();
	}
	
	
	IEnumerator homeCoroutine()
	{
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("levelScreen_saladbar");
		StopCoroutine("homeCoroutine");
	}
	
	/// <summary>
	/// The guard passes unless both result windows are active at the same time. It turns on the
	/// "black" overlay and leaves the rest of the pause to pauseCoroutine.
	/// </summary>
	public void pause_btn()
	{
		if(!levelCompletePrompt.activeSelf || !levelFailedPrompt.activeSelf)
		{
			NewSoundController.Static.Play_popUpin();
			paused_prompt.transform.FindChild("black").gameObject.SetActive(true);
			StartCoroutine("pauseCoroutine");
		}
	}
	
	
	/// <summary>
	/// Fills the pause window with the level and the target and mutes the audio. The 0.4-second
	/// wait runs while timeScale is still 1, and only after it does time freeze.
	/// </summary>
	IEnumerator pauseCoroutine()
	{
		yield return new WaitForSeconds(0f);
		pauseBtn.SetActive(false);
		blk_bg.SetActive(true);
		paused_prompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text = "Level "+level_saladBar.selected_level.ToString();
		paused_prompt.transform.FindChild("prompt/TargetValue").gameObject.GetComponent<UILabel>().text = manager.levelTarget.ToString();
		paused_prompt.SetActive(true);
		AudioListener.volume = 0f;
		
		yield return new WaitForSeconds(0.4f);
		Time.timeScale = 0f;
		AdsManager.bannerShowAds();
		StopCoroutine("pauseCoroutine");
	}
	
	void storeBtn()
	{
	}
	
	/// <summary>
	/// Volume and time come back at once, while the pause window closes 0.1 seconds later in
	/// resumeCoroutine.
	/// </summary>
	public void resume_btn()
	{
		paused_prompt.transform.FindChild("black").gameObject.SetActive(false);
		AudioListener.volume = 1f;
		Time.timeScale = 1f;
		NewSoundController.Static.Play_popUpclose();
		// A pause still on its way in would stop time again after this resume.
		StopCoroutine("pauseCoroutine");
		StartCoroutine("resumeCoroutine");
		blk_bg.SetActive(false);
	}
	
	/// <summary>
	/// Sets timeScale to 1 again after restoring the pause button, and hides the banner ad that the
	/// pause showed.
	/// </summary>
	IEnumerator resumeCoroutine()
	{
		yield return new WaitForSeconds(0.1f);
		pauseBtn.SetActive(true);
		paused_prompt.SetActive(false);
		Time.timeScale = 1f;
		StopCoroutine("resumeCoroutine");
		AdsManager.bannerhideAds();
	}
	
	
	/// <summary>
	/// Shows the completion window, then reveals the stars, updates the streaks, applies the cash
	/// multipliers and saves the best star count. The replay, home and next colliders stay off
	/// until all of this is done, so nextBtn and reloadBtn cannot run part way through.
	/// </summary>
	IEnumerator levelComplete_routine()
	{
		PlayerPrefsX.SetBool("isTutorialActive",false);
		AdsManager.bannerShowAds();
		GameObject level_1 = GameObject.Find("level_1");
		level_1.SetActive(false);
		paused_prompt.SetActive(false);
		Time.timeScale = 1f;
		
		PuddingBtn.SetActive(false);
		PuddingBuy_inGame.SetActive(false);
		paused_prompt.SetActive(false);
		pauseBtn.SetActive(false);
		
		
		levelCompletePrompt.SetActive(true);
		// nextBtn and reloadBtn read this label back with Convert.ToInt32, so it has to stay a
		// bare number.
		levelCompletePrompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text = level_saladBar.selected_level.ToString();
		levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text = onCashClick_saladBar.currentCashAmount.ToString();
		
		
		levelCompletePrompt.transform.FindChild("prompt/replay").gameObject.GetComponent<BoxCollider>().enabled = false;
		levelCompletePrompt.transform.FindChild("prompt/home").gameObject.GetComponent<BoxCollider>().enabled = false;
		levelCompletePrompt.transform.FindChild("prompt/next").gameObject.GetComponent<BoxCollider>().enabled = false;
		
		//replay
		if(level_saladBar.selected_level==50)
		{	
			// On level 50, the replay button moves into the next button's place and next is
			// hidden.
			levelCompletePrompt.transform.FindChild("prompt/replay").gameObject.GetComponent<BoxCollider>().enabled = false;
			levelCompletePrompt.transform.FindChild("prompt/replay").gameObject.transform.position = levelCompletePrompt.transform.FindChild("prompt/next").gameObject.transform.position;
			levelCompletePrompt.transform.FindChild("prompt/next").gameObject.SetActive(false);
		}
		
		
		
		// The first star always appears after half a second, so any win rates at least 1.
		yield return new WaitForSeconds(0.5f);
		NewSoundController.Static.Play_star1();
		levelCompletePrompt.transform.FindChild("prompt/star1").gameObject.SetActive(true);
		currentLevelStar = 1;
		// A positive dustbin_charges breaks the streak and resets both counters. Otherwise the
		// streak grows by one, and at 5 with isTestingId set it restarts and the achievement is
		// incremented.
		if(PlayerPrefs.GetInt("dustbin_charges")>0)
		{
			PlayerPrefs.SetInt("dustbin_charges",0);
			PlayerPrefs.SetInt("levelsWithOutBurningADish",0);
			
		}else if(PlayerPrefs.GetInt("dustbin_charges")<=0)
		{
			PlayerPrefs.SetInt("levelsWithOutBurningADish",PlayerPrefs.GetInt("levelsWithOutBurningADish")+1);
			
			if(PlayerPrefs.GetInt("levelsWithOutBurningADish")>=5 && PlayerPrefsX.GetBool("isTestingId"))
			{
				PlayerPrefs.SetInt("levelsWithOutBurningADish",0);
				LSN.incrementAchievement("YOUR_ACHIEVEMENT_ID",1);
			}
		}
		
		// Any lost customer resets this streak. From 5 through 9 levels, the first achievement is
		// reported on each completion; at 10 the second one is reported and the streak restarts.
		if(PlayerPrefs.GetInt("customer_leftCount")>0)
		{
			PlayerPrefs.SetInt("customer_leftCount",0);
			PlayerPrefs.SetInt("level_witoutLosingACustomer",0);
		}
		else
		{
			PlayerPrefs.SetInt("level_witoutLosingACustomer",PlayerPrefs.GetInt("level_witoutLosingACustomer")+1);
			
			if(PlayerPrefs.GetInt("level_witoutLosingACustomer")>=5 && PlayerPrefsX.GetBool("isTestingId"))
			{
				LSN.reportAchievement("achievement_try_to_happy_customers");
			}
			
			if(PlayerPrefs.GetInt("level_witoutLosingACustomer")>=10 && PlayerPrefsX.GetBool("isTestingId"))
			{
				PlayerPrefs.SetInt("level_witoutLosingACustomer",0);
				LSN.reportAchievement("achievement_happy_customers");
			}
		}
		
		if(PlayerPrefsX.GetBool("isTestingId"))
		{
			// leaderBoardScore collects the cash of each level only while isTestingId is set.
			PlayerPrefs.SetInt("leaderBoardScore",PlayerPrefs.GetInt("leaderBoardScore")+onCashClick_saladBar.currentCashAmount);
		}
        
        // Star thresholds on the BarFill fill amount, by tier: up to level 5 they are 0.5/0.7/0.9,
        // for 6 to 35 they are 0.6/0.7/0.9, and above 35 they are 0.7/0.8/0.95. The checks are
        // separate ifs, so a high fill passes each in turn, with every extra star 0.3 seconds
        // later. Example: level 20 at 0.75 earns 2 stars, and at 0.92 it earns 3.
        if(level_saladBar.selected_level<=5)
        {
			if(BarFill.GetComponent<UI2DSprite>().fillAmount >= 0.5f)
			{
				currentLevelStar = 1;
			}
			if(BarFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
			{
				currentLevelStar = 2;
				yield return new WaitForSeconds(0.3f);
				NewSoundController.Static.Play_star2();
				levelCompletePrompt.transform.FindChild("prompt/star2").gameObject.SetActive(true);
			}
			if(BarFill.GetComponent<UI2DSprite>().fillAmount >= 0.9f)
			{
				currentLevelStar = 3;
				yield return new WaitForSeconds(0.3f);
				NewSoundController.Static.Play_star3();
				levelCompletePrompt.transform.FindChild("prompt/star3").gameObject.SetActive(true);
			}
        }
        else if(level_saladBar.selected_level>5 && level_saladBar.selected_level<=35)
        {
			if(BarFill.GetComponent<UI2DSprite>().fillAmount >= 0.6f)
			{
				currentLevelStar = 1;
			}
			if(BarFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
			{
				currentLevelStar = 2;
				yield return new WaitForSeconds(0.3f);
				NewSoundController.Static.Play_star2();
				levelCompletePrompt.transform.FindChild("prompt/star2").gameObject.SetActive(true);
			}
			if(BarFill.GetComponent<UI2DSprite>().fillAmount >= 0.9f)
			{
				currentLevelStar = 3;
				yield return new WaitForSeconds(0.3f);
				NewSoundController.Static.Play_star3();
				levelCompletePrompt.transform.FindChild("prompt/star3").gameObject.SetActive(true);
			}
        }
        else if(level_saladBar.selected_level>35)
		{
			if(BarFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
			{
				currentLevelStar = 1;
			}
			if(BarFill.GetComponent<UI2DSprite>().fillAmount >= 0.8f)
			{
				currentLevelStar = 2;
				yield return new WaitForSeconds(0.3f);
				NewSoundController.Static.Play_star2();
				levelCompletePrompt.transform.FindChild("prompt/star2").gameObject.SetActive(true);
			}
			if(BarFill.GetComponent<UI2DSprite>().fillAmount >= 0.95f)
			{
				currentLevelStar = 3;
				yield return new WaitForSeconds(0.3f);
				NewSoundController.Static.Play_star3();
				levelCompletePrompt.transform.FindChild("prompt/star3").gameObject.SetActive(true);
			}
		}
		
		yield return new WaitForSeconds(0f);
		
		// Both dates are cut to midnight, so the minute difference is a whole number of days times
		// 1440. It is 240 or less only on the purchase day or for a later stored date. Example: a
		// purchase yesterday gives 1440, so the flag is cleared.
		if(PlayerPrefsX.GetBool("isPack4Bought"))
        {
			long temp = Convert.ToInt64(PlayerPrefs.GetString("Pack4BuyingTime"));
			
			pack4BuyingDate = DateTime.FromBinary(  temp );
			
			currentDate = DateTime.Now.Date;
			TimeSpan difference = currentDate.Subtract ( pack4BuyingDate.Date  );
			
			int get_mint = Convert.ToInt32(difference.TotalMinutes);
			
			if(get_mint<=240)
            {
				// The label shows 4 times the score, while Total_Cash gets 3 times the score
				// added. Example: a score of 100 shows 400 and adds 300.
				int temp_coin = Convert.ToInt32(levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text);
				levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text = (temp_coin*4).ToString();
				
				PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash")+temp_coin*3);
				

			}
			else
            {
				PlayerPrefsX.SetBool("isPack4Bought",false);
			}
		}
		
		
		manager.totalCash = PlayerPrefs.GetInt("Total_Cash");
		// The multiplier works on the current label, which may already hold the Pack4 boost.
		// Example: 400 with AddMultiplier 2 shows 800 and adds 400, which is 400 times (2-1).
		if(PlayerPrefs.GetInt("AddMultiplier")>0)
		{
			int temp_coin = Convert.ToInt32(levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text);
			levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text = (temp_coin*PlayerPrefs.GetInt("AddMultiplier")).ToString();
			
			PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash")+temp_coin*(PlayerPrefs.GetInt("AddMultiplier")-1));
			
		}
		
		yield return new WaitForSeconds(0.1f);
		
		// The star array is indexed by level-1. A value is written only when the new stars beat
		// the stored ones, and levels above 60 are skipped.
		levelstardata_saladBar.Level_star_arraySaladBar = PlayerPrefsX.GetIntArray("Level_star_arraySaladBar");
		
		if(level_saladBar.selected_level <= 60 && currentLevelStar > levelstardata_saladBar.Level_star_arraySaladBar[level_saladBar.selected_level-1])
		{
			levelstardata_saladBar.Level_star_arraySaladBar[level_saladBar.selected_level-1] = currentLevelStar;
			PlayerPrefsX.SetIntArray("Level_star_arraySaladBar",levelstardata_saladBar.Level_star_arraySaladBar);
		}
		
		
		
		// The buttons become usable only now that the scores and stars are saved.
		levelCompletePrompt.transform.FindChild("prompt/replay").gameObject.GetComponent<BoxCollider>().enabled = true;
		levelCompletePrompt.transform.FindChild("prompt/home").gameObject.GetComponent<BoxCollider>().enabled = true;
		levelCompletePrompt.transform.FindChild("prompt/next").gameObject.GetComponent<BoxCollider>().enabled = true;
	
		
		StartCoroutine("startAdd");
		
		StopCoroutine("levelComplete_routine");
		
		
		// Saves the game locally, then starts the screenshot-and-save coroutine on the Engine's
		// LeaderboardScript_New.
		GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().savegameLocally();
		StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());
	}
	
	

	
	/// <summary>
	/// After half a second, fills the failed window. Lost customers are the total minus those
	/// served, so 12 total with 9 served shows 3.
	/// </summary>
	IEnumerator levelFail_routine()
	{
		yield return new WaitForSeconds(0.5f);
		
		pauseBtn.SetActive(false);
		levelFailedPrompt.SetActive(true);
		AdsManager.bannerShowAds();
		
		lost_customer_fail.GetComponent<UILabel>().text =   (manager.totalCustomers-customers_saladBar.customerServed).ToString();
		coins_fail.GetComponent<UILabel>().text = onCashClick_saladBar.currentCashAmount.ToString();
		
		StopCoroutine("levelFail_routine");

	}
	
	/// <summary>
	/// Each run is one tick: it waits one scaled second, updates the time, and starts a new copy of
	/// itself to go on. The chain ends on the run that starts no new copy. While
	/// isStoreOpenInGamePlay or isTutorialActive is set, the seconds hold still but the labels
	/// refresh and the chain continues.
	/// </summary>
	IEnumerator timer(){
		
		
		yield return new WaitForSeconds(1f);
		
		if(tym_sec>0)
		{
			if(!isStoreOpenInGamePlay && !PlayerPrefsX.GetBool("isTutorialActive"))
			{
			tym_sec--;
			}
			// Seconds below 10 get a leading zero, so 7 shows as "07".
			if(tym_sec >= 10)
			{
				sec.GetComponent<UILabel>().text = tym_sec.ToString();
			}else if(tym_sec < 10 )
			{
				sec.GetComponent<UILabel>().text = "0"+tym_sec.ToString();
			}
			
			StartCoroutine("timer");
		}
		else if(tym_sec==0)
		{
			// Minute rollover. The seconds are set to 60 and then both values drop by one, so a
			// clock at 1:00 becomes 0:59. At 0:00 the minutes become -1, no new tick is started,
			// and the time-out block below runs.
			tym_sec = 60;
			sec.GetComponent<UILabel>().text = tym_sec.ToString();
			if(tym_mint>=0)
			{
				tym_mint--;
				tym_sec--;
				
				if(tym_mint!=-1)
				{
					mint.GetComponent<UILabel>().text = "0"+tym_mint.ToString();
					sec.GetComponent<UILabel>().text = tym_sec.ToString();
					StartCoroutine("timer");
				}
				
				
				
			}
		}
		
		// Shows 00:00 and sets manager.isTimeOut, which Update then reads to end the level.
		if(tym_mint==-1)
		{
			mint.GetComponent<UILabel>().text = "00";
			sec.GetComponent<UILabel>().text = "00";
			manager.isTimeOut = true;
			StopCoroutine("timer");
		}
	}
	
	/// <summary>
	/// Loads the level screen immediately, with no delay, and leaves timeScale as it is.
	/// </summary>
	void home_btn_prompt()
	{
		AudioListener.volume = 1f;
		
		Application.LoadLevel("levelScreen_saladbar");
	}
	
	public void store_btn()
	{
		Application.LoadLevel("store_saladBar");
	}
	
	
	/// <summary>
	/// Each inAppCoinBuy method forwards to the method with the same number on the Engine's
	/// TestleaderBoard.
	/// </summary>
	public void inAppCoinBuy1()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().inAppCoinBuy1();
	}
	public void inAppCoinBuy2()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().inAppCoinBuy2();
	}
	public void inAppCoinBuy3()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().inAppCoinBuy3();
	}
	public void inAppCoinBuy4()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().inAppCoinBuy4();
	}
	public void inAppCoinBuy5()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().inAppCoinBuy5();
	}
	public void inAppCoinBuy6()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().inAppCoinBuy6();
	}
	
	/// <summary>
	/// Ends the first tutorial step. It hides the overlay, turns off the colliders on the plate,
	/// roti and tea spots, clears isStoreOpenInGamePlay (timer still also checks isTutorialActive),
	/// spawns the first customer, and hides the step that holds btn.
	/// </summary>
	void nextTut_1(GameObject btn)
	{
		//tut_1
		blk_bg.SetActive(false);
		GameObject.Find("roti_plateGenerator").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("roti_Generator").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("tea_place1").GetComponent<PolygonCollider2D>().enabled = false;
		
		isStoreOpenInGamePlay = false;
		GameObject.Find("customers_generate").GetComponent<customer_generator_saladBar>().generateCustomer_1();
		
		btn.transform.parent.gameObject.SetActive(false);
	}
	
	void nextTut_2(GameObject btn)
	{
		// The step number comes from the parent's name, so "tut_3" opens child index 3 of
		// tutorial_panel. A name without a number after "tut_" makes int.Parse throw.
		string tutNo = btn.transform.parent.name.Replace("tut_",string.Empty);
		
		
		btn.transform.parent.gameObject.SetActive(false);
		tutorial_panel.transform.GetChild(int.Parse(tutNo)).gameObject.SetActive(true);
		GameObject.Find("roti_Generator").GetComponent<BoxCollider>().enabled = true;
	}
	
	/// <summary>
	/// Hides the current tutorial step and spawns the next customer.
	/// </summary>
	void nextTut_3(GameObject btn)
	{
		
		btn.transform.parent.gameObject.SetActive(false);
		
		GameObject.Find("customers_generate").GetComponent<customer_generator_saladBar>().generateCustomer_1();
	}
	
	/// <summary>
	/// Invoke counts scaled time, so this delayed call does not fire while timeScale is 0.
	/// </summary>
	public void enable_tut()
	{
		Invoke("enable_tut1",0.5f);
	}
	
	void enable_tut1()
	{
		// Opens child 8 of the tutorial_panel that belongs to the loadLevels_saladBar on
		// "levelLoader".
		GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(8).gameObject.SetActive(true);
	}
}
