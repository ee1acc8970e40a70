/*
 * Runs the NGUI pop-up panels of the salad bar scenes and the coin purchases made from them, with
 * the balance kept in PlayerPrefs under "Total_Cash". Start collects the panels into one list,
 * which closeprompt and GoToPanel walk to hide everything. Setting is_show_levelprompt together
 * with prompt_no makes the next Update open the panel named "prompt_level" plus that number, along
 * with the prompt_trans overlay. Each buy method checks the balance, deducts the price, refreshes
 * the coin label outside the gameplay scene, starts the save coroutine on the Engine's
 * LeaderboardScript_New, closes the prompts and records the purchase. Several buy methods then
 * reload the gameplay scene. When the check fails, the no-coin prompt and the overlay are shown
 * instead.
 */
using UnityEngine;
using System.Collections.Generic;
public class showLevelPrompt_saladBar : MonoBehaviour
{

    /// <summary>
    /// Set true when a level prompt request is handled. Nothing in this file sets it back to false.
    /// </summary>
    public bool prompt_active = false;
 
    
    /// <summary>
    /// A one-shot request. Update clears it in the same frame it acts on it, so each request is
    /// handled once.
    /// </summary>
    public bool is_show_levelprompt=false;

	/// <summary>
	/// Matched by name against the panels' GameObjects. For example, 16 selects "prompt_level16"; a
	/// number with no matching panel shows nothing.
	/// </summary>
	public int prompt_no=0;

    /// <summary>
    /// Holds the level prompts together with the overlay, the no-coin, buy-coins and exit panels.
    /// Hiding "all panels" therefore hides these too.
    /// </summary>
    private List<UIPanel> panels;
    public UIPanel prompt_level4;
    public UIPanel prompt_level11;
    public UIPanel prompt_level16;
    public UIPanel prompt_level21;
    public UIPanel prompt_level27;
    public UIPanel prompt_level31;
    public UIPanel prompt_level40;
	public UIPanel prompt_level45;
    public UIPanel prompt_trans;
	public UIPanel prompt_nocoin;
	public UIPanel BuyCoins;
    public UIPanel prompt_exit;
    public GameObject total_coins;

  

	// Use this for initialization
    void Start()
    {
        // The list exists only after Start. closeprompt, GoToPanel and any buy method that reaches
        // closeprompt must therefore run after it.
        panels = new List<UIPanel>();
        panels.Add(prompt_level4);
        panels.Add(prompt_level11);
        panels.Add(prompt_level16);
        panels.Add(prompt_level21);
        panels.Add(prompt_level11);
        panels.Add(prompt_level27);
        panels.Add(prompt_level31);
        panels.Add(prompt_level40);
		panels.Add(prompt_level45);
        panels.Add(prompt_trans);
        panels.Add(prompt_nocoin);
        panels.Add(BuyCoins);
        panels.Add(prompt_exit);

        // Outside the gameplay scene every panel starts hidden. Inside it, the panels keep the
        // active state they had in the scene.
        if (Application.loadedLevelName != "saladBar_gameplay")
        {
            closeprompt();
        }


    }

    // Update is called once per frame
	
    void Update()
    {
        if (is_show_levelprompt)
        {
            is_show_levelprompt = false;
            prompt_active = true;

            // Both scene branches apply the same name test. A matching panel goes through
            // GoToPanel; if none match, only prompt_active has changed.
            foreach (UIPanel panel in panels)
            {
                if (Application.loadedLevelName == "saladBar_gameplay")
                {
                    if (panel.name == "prompt_level" + prompt_no)
                    {
                        GoToPanel(panel);
                    }
                }
                else
                {
                    if (panel.name == "prompt_level" + prompt_no)
                    {
                        GoToPanel(panel);
                    }
                }
            }
        }

        
        // Escape leads back to main_home only on the level screen. In other scenes the key is not
        // handled here.
        if (Application.loadedLevelName == "levelScreen_saladbar")
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel("main_home");
            }
        }

    }

    /// <summary>
    /// Every listed panel is hidden first, and that includes prompt_trans. The overlay is therefore
    /// switched on after the loop, so it ends up visible alongside the target.
    /// </summary>
    void GoToPanel(UIPanel targetPanel)
    {
        foreach (UIPanel panel in panels)
        {
            if (Application.loadedLevelName == "saladBar_gameplay")
            {
                NGUITools.SetActive(panel.gameObject, false);

            }
            else
            {
                NGUITools.SetActive(panel.gameObject, false);

            }
        }
        NGUITools.SetActive(targetPanel.gameObject, true);
        NGUITools.SetActive(prompt_trans.gameObject, true);
    }
	/// <summary>
	/// Fills the six buy buttons with prices from StoreManagerScript.GooglePrice, at indexes 0 to
	/// 5. GooglePrice needs at least six entries, and each child path must exist under BuyCoins or
	/// the label lookup fails. Other open panels are left as they are.
	/// </summary>
	public void buy_CoinsInAppStore()
	{
		NGUITools.SetActive (BuyCoins.gameObject, true);
		BuyCoins.gameObject.SetActive(true);
		BuyCoins.transform.FindChild("Page_1/InApp1/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[0];
		BuyCoins.transform.FindChild("Page_1/InApp2/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[1];
		BuyCoins.transform.FindChild("Page_1/InApp3/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[2];
		BuyCoins.transform.FindChild("Page_1/InApp4/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[3];
		BuyCoins.transform.FindChild("Page_1/InApp5/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[4];
		BuyCoins.transform.FindChild("Page_1/InApp6/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[5];
		prompt_trans.gameObject.SetActive(true);
		NewSoundController.Static.Play_popUpin ();
	}
	/// <summary>
	/// Hides every panel in the list, overlay included. Both scene branches do the same thing.
	/// </summary>
	public void closeprompt()
	{

        foreach (UIPanel panel in panels)
        {
            if (Application.loadedLevelName == "saladBar_gameplay")
            {
                NGUITools.SetActive(panel.gameObject, false);

            }
            else
            {
                NGUITools.SetActive(panel.gameObject, false);

            }
        }


	}
	void OnYesButtonClick()
	{
		Application.Quit();
	}
    public void storeBtn()
    {
        NewSoundController.Static.Play_btnclick();
        Application.LoadLevel("store_saladBar");
    }

    /// <summary>
    /// Costs 2000 coins; a balance of 2300, for example, becomes 300. The balance is the only
    /// condition, so each call with enough coins charges again and sets hotTeaCount_saladBar to 1.
    /// </summary>
    public void buy_hotTeaMachine()
    {
		if (PlayerPrefs.GetInt("Total_Cash")>=2000)
		{
			PlayerPrefs.SetInt("hotTeaCount_saladBar", 1);
			NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") -2000));

            // total_coins is updated only outside the gameplay scene. Inside it, this method does
            // not touch the label.
            if (Application.loadedLevelName!="saladBar_gameplay")
            {
                total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            }

            // The coroutine is started on this component, so it runs only while this object stays
            // active. It begins after the new balance has been written to PlayerPrefs.
            StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());

            

            closeprompt();
		}
		else
		{
			NewSoundController.Static.Play_popUpin();
			NGUITools.SetActive(prompt_nocoin.gameObject, true);
			NGUITools.SetActive(prompt_trans.gameObject, true);
		}
    }
	/// <summary>
	/// Costs 1500 coins. Unlike the tea machine, frenchFryCount_saladBar is written after
	/// closeprompt and after the save coroutine has been started.
	/// </summary>
	public void buy_fryMachine()
	{
		if (PlayerPrefs.GetInt("Total_Cash")>=1500)
		{
			NewSoundController.Static.Play_itemBuy();
			PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") -1500));

            if (Application.loadedLevelName != "saladBar_gameplay")
            {
                total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            }

            StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());

            closeprompt();
			PlayerPrefs.SetInt("frenchFryCount_saladBar", 1);
		}
		else
		{
            NewSoundController.Static.Play_popUpin();
			NGUITools.SetActive(prompt_nocoin.gameObject, true);
			NGUITools.SetActive(prompt_trans.gameObject, true);
		}
	}
	/// <summary>
	/// Needs 500 coins and the isCandy1_Bought_saladBar flag still false. When the flag is already
	/// set, the no-coin prompt appears even if the balance is enough. A purchase adds 9 to the
	/// stored count (2 becomes 11), sets the flag and reloads the gameplay scene.
	/// </summary>
	public void buy_candy1()
	{
		if (PlayerPrefs.GetInt("Total_Cash")>=500 && !PlayerPrefsX.GetBool("isCandy1_Bought_saladBar"))
		{
			NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") - 500));

            if (Application.loadedLevelName != "saladBar_gameplay")
            {
                total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            }

            StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());

            closeprompt();
            PlayerPrefs.SetInt("isCandy1_count_saladBar", PlayerPrefs.GetInt("isCandy1_count_saladBar") + 9);
            PlayerPrefsX.SetBool("isCandy1_Bought_saladBar", true);
			Application.LoadLevel("saladBar_gameplay");
		}
		else
		{
            NewSoundController.Static.Play_popUpin();
			NGUITools.SetActive(prompt_nocoin.gameObject, true);
			NGUITools.SetActive(prompt_trans.gameObject, true);
		}
	}
	/// <summary>
	/// Same flow as candy 1, at 1500 coins and using the candy 2 keys.
	/// </summary>
	public void buy_candy2()
	{
		if (PlayerPrefs.GetInt("Total_Cash")>=1500 && !PlayerPrefsX.GetBool("isCandy2_Bought_saladBar"))
		{
			NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") - 1500));

            if (Application.loadedLevelName != "saladBar_gameplay")
            {
                total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            }

            StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());

            closeprompt();
            PlayerPrefs.SetInt("isCandy2_count_saladBar", PlayerPrefs.GetInt("isCandy2_count_saladBar") + 9);
            PlayerPrefsX.SetBool("isCandy2_Bought_saladBar", true);
            Application.LoadLevel("saladBar_gameplay");
		}
		else
		{
            NewSoundController.Static.Play_popUpin();
			NGUITools.SetActive(prompt_nocoin.gameObject, true);
			NGUITools.SetActive(prompt_trans.gameObject, true);
		}
	}
	/// <summary>
	/// Same flow as candy 1, at 3000 coins and using the candy 3 keys.
	/// </summary>
	public void buy_candy3()
	{
		if (PlayerPrefs.GetInt("Total_Cash")>=3000 && !PlayerPrefsX.GetBool("isCandy3_Bought_saladBar"))
		{
			NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") - 3000));

            if (Application.loadedLevelName != "saladBar_gameplay")
            {
                total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            }

            StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());

            closeprompt();
            PlayerPrefs.SetInt("isCandy3_count_saladBar", PlayerPrefs.GetInt("isCandy3_count_saladBar") + 9);
            PlayerPrefsX.SetBool("isCandy3_Bought_saladBar", true);
            Application.LoadLevel("saladBar_gameplay");
		}
		else
		{
            NewSoundController.Static.Play_popUpin();
			NGUITools.SetActive(prompt_nocoin.gameObject, true);
			NGUITools.SetActive(prompt_trans.gameObject, true);
		}
	}

	/// <summary>
	/// Needs only the balance of 500 coins. It sets isSalad_Bought_saladBar to true and reloads the
	/// gameplay scene, so repeated calls charge again and leave the flag true.
	/// </summary>
	public void buy_salad()
	{
		if (PlayerPrefs.GetInt("Total_Cash")>=500)
		{
			NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") - 500));

            if (Application.loadedLevelName != "saladBar_gameplay")
            {
                total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            }

            StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());

            closeprompt();
            PlayerPrefsX.SetBool("isSalad_Bought_saladBar", true);
            Application.LoadLevel("saladBar_gameplay");
		}
		else
		{
            NewSoundController.Static.Play_popUpin();
			NGUITools.SetActive(prompt_nocoin.gameObject, true);
			NGUITools.SetActive(prompt_trans.gameObject, true);
		}
	}
	/// <summary>
	/// Same flow as buy_salad, at 1700 coins, setting isNodle_Bought_saladBar.
	/// </summary>
	public void buy_noodle()
	{
		if (PlayerPrefs.GetInt("Total_Cash")>=1700)
		{
			NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") - 1700));

            if (Application.loadedLevelName != "saladBar_gameplay")
            {
                total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            }

            StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());

            closeprompt();
            PlayerPrefsX.SetBool("isNodle_Bought_saladBar", true);
            Application.LoadLevel("saladBar_gameplay");
		}
		else
		{
            NewSoundController.Static.Play_popUpin();
			NGUITools.SetActive(prompt_nocoin.gameObject, true);
			NGUITools.SetActive(prompt_trans.gameObject, true);
		}
	}
	/// <summary>
	/// Same flow as buy_salad, at 2500 coins, setting isNacho_Bought_saladBar.
	/// </summary>
	public void buy_nacho()
	{
		if (PlayerPrefs.GetInt("Total_Cash")>=2500)
		{
			NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") - 2500));

            if (Application.loadedLevelName != "saladBar_gameplay")
            {
                total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            }

            StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());

            closeprompt();
            PlayerPrefsX.SetBool("isNacho_Bought_saladBar", true);
            Application.LoadLevel("saladBar_gameplay");
		}
		else
		{
            NewSoundController.Static.Play_popUpin();
			NGUITools.SetActive(prompt_nocoin.gameObject, true);
			NGUITools.SetActive(prompt_trans.gameObject, true);
		}
	}
	
}
