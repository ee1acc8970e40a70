/*
 * Runs the salad bar store screen. It sells machine upgrades, extra machines and consumable items
 * for a coin balance saved in PlayerPrefs under "Total_Cash", and keeps the NGUI labels, progress
 * bars and badges in step with that saved state. Awake fills the price tables. The ToggleWidget
 * methods switch between three tab panels, and initial_UpgradeValues and initial_itemsValues
 * redraw a whole panel from PlayerPrefs, while each buy or upgrade method redraws only its own
 * slot. Every purchase runs in one order: check the cap, check the balance, deduct and save,
 * refresh the cash label, raise the saved level or count, then redraw the slot. Update also moves
 * pending coins and bought packs flagged on StoreManagerScript into the saved state.
 */
using UnityEngine;

/// <summary>
/// Keeps no saved state in its own fields. Levels, counts, ownership flags and the balance are read
/// back from PlayerPrefs on every check, so each check sees the latest value written under the same
/// key.
/// </summary>
public class Store_Manager_saladBar : MonoBehaviour {


	public GameObject Panel_Bank;
	public GameObject Panel_Upgrades;
	public GameObject Panel_items;
	public GameObject nocoin_prompt;
	/// <summary>
	/// Upgrade price tables, indexed by the saved upgrade level of a slot (0 to 4). Each upgrade
	/// table has five entries, so a slot already at level 4 still has an element to read when its
	/// label is redrawn, even though its price tag is hidden by then. plateCharges is different:
	/// buy_plate and initial_itemsValues read it at plate count minus one.
	/// </summary>
	int[] plateCharges;
	int[] stoveMachineChargers;
	int[] teaMachineChargers;
	int[] hotTeaMachineChargers;
	int[] fryMachineChargers;
	int[] rotiChargers;
	int[] teaChargers;
	int[] hotTeaChargers;
	int[] frenchfryChargers;
	int[] saladChargers;
	int[] noodleChargers;
	int[] nachosChargers;
	int[] candy1Chargers;
	int[] candy2Charges;
	int[] candy3Charges;
	int[] cakeChargers;
	int[] sandwichChargers;
	
	
	/// <summary>
	/// Prices for extra machines, indexed by the saved machine count. The stove and tea tables are
	/// read at count minus one, and the hot tea and fry tables at the count itself. Example: with
	/// stoveCount_saladBar at 2, the next stove costs stoveMachine_buyChargers[1] = 1500.
	/// </summary>
	int[] stoveMachine_buyChargers;
	int[] TeaMachine_buyChargers;
	int[] hotTeaMachine_buyChargers;
	int[] FryMachine_buyCharge;
	/// <summary>
	/// Repeat price of a candy item once it has been bought at least once. The first purchase uses
	/// a fixed price written inside buy_cupCake, buy_gujia and buy_corn instead.
	/// </summary>
	int cupcake_buyCharger;
	int gujia_buyCharger;
	/// <summary>
	/// Public, but Awake assigns it 99, which replaces any value serialized on the component.
	/// </summary>
	public int corn_buyCharge;
	
	int cake_buyCharge;
	int sandwich_buyCharge;
	
	/// <summary>
	/// One-time prices for the items whose ownership flags are isSalad_Bought_saladBar,
	/// isNodle_Bought_saladBar and isNacho_Bought_saladBar.
	/// </summary>
	int yellowSas_buyCharge;
	int redSas_buyCharge;
	int greenSas_buyCharge;
	
	
	//--------------------------------------
	public Color32 fontHighlightColor;
	/// <summary>
	/// fontHighlightColor marks the selected tab's label, and fontColor every other tab's label.
	/// </summary>
	public Color32 fontColor;
	
	/// <summary>
	/// tabs and widgets are parallel arrays. ToggleWidgetA, B and C select index 0, 1 and 2 of
	/// both, so each array needs at least three entries in that order.
	/// </summary>
	public UIButton[] tabs;
	public UIWidget[] widgets;
    /// <summary>
    /// Index of the selected tab. RefreshTabs reads it to restore the highlight, and the
    /// ToggleWidget handlers keep it in step.
    /// </summary>
    public int currentTab;
    /// <summary>
    /// Found by name once in Awake. Objects named "Total_cash" and "Total_stars" must exist in the
    /// scene then, or every later label update throws.
    /// </summary>
    private GameObject total_cash_label;
    private GameObject total_stars;

    /// <summary>
    /// Component on the scene object named "Engine". Awake throws if that object is absent, because
    /// GetComponent is then called on null.
    /// </summary>
    LeaderboardScript_New LSN;

	/// <summary>
	/// Parent of the pack popups pack1 to pack4 and the shared backdrop prompt_trans. The prompt
	/// methods at the end of the class show and hide these children by name.
	/// </summary>
	public GameObject comboPrompts;
	public GameObject[] packs;

	
	/// <summary>
	/// Fills every price table before any redraw runs. Unity calls Awake before OnEnable and Start,
	/// and both of those redraw panels from these arrays, so the tables must be ready here.
	/// </summary>
	void Awake()
	{
        LSN = GameObject.Find("Engine").GetComponent<LeaderboardScript_New>();
		plateCharges = new int[]{300,500,900,1200,3000,5000};
		stoveMachineChargers = new int[]{500,1500,6000,9000,8000};//5 charges
		teaMachineChargers = new int[]{500,1500,5000,7000,8000};
		hotTeaMachineChargers = new int[]{500,1000,5000,7000,8000};
		fryMachineChargers = new int[]{500,1000,3000,7000,8000};
		
		// The last entry of each of these tables is read only when its slot is already at level 4,
		// where the price tag is hidden.
		rotiChargers = new int[]{500,1000,3000,7000,1000};
		teaChargers = new int[]{500,1000,3000,7000,1000};
		hotTeaChargers = new int[]{500,1000,3000,7000,1000};
		frenchfryChargers = new int[]{500,1000,3000,7000,1000};
		
		saladChargers = new int[]{500,3000,5000,10000,5000};
		noodleChargers = new int[]{500,3000,5000,10000,5000};
		nachosChargers = new int[]{500,3000,5000,10000,5000};
		candy1Chargers = new int[]{500,1000,1500,3000,4000};
		candy2Charges = new int[]{500,1000,1500,3000,4000};
		candy3Charges = new int[]{500,1000,1500,3000,4000};
		cakeChargers = new int[]{500,1000,1500,3000,4000};
		sandwichChargers = new int[]{500,1000,1500,3000,4000};
		
		
		// Table lengths follow the caps in the buy methods. Stove and tea serve counts 1 and 2
		// through count minus one, hot tea serves only count 0, and fry serves counts 0 to 2.
		stoveMachine_buyChargers = new int[]{1000,1500,4000};
		TeaMachine_buyChargers = new int[]{1500,1500,4000};
		hotTeaMachine_buyChargers = new int[]{2000,3000};
		FryMachine_buyCharge = new int[]{1500,2500,4000,5000};
		cupcake_buyCharger = 99;
		gujia_buyCharger = 99;
		cake_buyCharge = 99;
		corn_buyCharge = 99;
		sandwich_buyCharge = 99;
		yellowSas_buyCharge = 500;
		redSas_buyCharge = 1700;
		greenSas_buyCharge = 2500;
		
		// Hidden at start so the insufficient-coins popup shows only after a purchase fails.
		nocoin_prompt.SetActive(false);
        total_cash_label = GameObject.Find("Total_cash");
        total_stars = GameObject.Find("Total_stars");
	}
	// Use this for initialization
	void Start () {
        initial_UpgradeValues();
		initial_itemsValues();
		
		Panel_items.SetActive(false);
		Panel_Bank.SetActive(false);
		Panel_Upgrades.SetActive(true);
        // Shows the saved balance. PlayerPrefs.GetInt returns 0 for a key that was never written,
        // so a new player sees 0.
        total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
        // Loads the per-level star array into the shared static and adds up its first 60 entries.
        // The loop expects the array to hold at least 60 entries. Example: levels with 3, 2 and 1
        // stars and all others 0 give a total of 6.
        levelstardata_saladBar.Level_star_arraySaladBar = PlayerPrefsX.GetIntArray("Level_star_arraySaladBar");
        int Total_stars_get = 0;
        for (int i = 0; i < 60; i++)
        {
            Total_stars_get = Total_stars_get + levelstardata_saladBar.Level_star_arraySaladBar[i];
        }
        total_stars.GetComponent<UILabel>().text = Total_stars_get.ToString();

        AdsManager.bannerShowAds();
	}
	
	/// <summary>
	/// Runs each time the store object is enabled, so reopening the store always lands on the
	/// upgrades tab with freshly drawn values.
	/// </summary>
	void OnEnable()
	{
		ToggleWidgetA ();
        currentTab = 0;
	}
	
	/// <summary>
	/// Tab 0 handler. It also redraws every upgrade slot from saved levels, so changes made while
	/// another tab was shown (a pack grant, for example) appear.
	/// </summary>
	public void ToggleWidgetA()
	{
		ToggleWidget (0);
        currentTab = 0;
        initial_UpgradeValues();//Like this from starting all values are set========
	}
	/// <summary>
	/// Tab 1 handler. It redraws every items slot from saved counts and flags for the same reason.
	/// </summary>
	public void ToggleWidgetB()
	{
		ToggleWidget (1);
        currentTab = 1;
		initial_itemsValues();//Like this from starting all values are set========
	}
	/// <summary>
	/// Tab 2 handler. It also activates Panel_Bank directly, which Start had left inactive, and
	/// copies six store prices from StoreManagerScript.GooglePrice into the coin pack labels. That
	/// array must hold at least six entries when this runs.
	/// </summary>
	public void ToggleWidgetC()
    {
		ToggleWidget (2);
        currentTab = 2;
		Panel_Bank.SetActive (true);
		Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy1/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[0];
		Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy2/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[1];
		Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy3/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[2];
		Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy4/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[3];
		Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy5/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[4];
		Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy6/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[5];
	}
	
	/// <summary>
	/// Shows exactly one widget and marks exactly one tab. panelID must be a valid index into both
	/// widgets and tabs.
	/// </summary>
	void ToggleWidget(int panelID)
	{
		foreach (UIWidget widget in widgets){
			NGUITools.SetActive(widget.gameObject, false);
		}
		
		// The loop above hides every widget, including the selected one, so this line must come
		// after it to leave the selected widget visible.
		NGUITools.SetActive(widgets[panelID].gameObject, true);
		
		foreach (UIButton button in tabs){
			button.isEnabled = true;
			button.GetComponentInChildren<UILabel>().color = fontColor;
		}
		
		// Runs after the reset loop so only the selected tab ends up disabled and highlighted.
		// Disabling it keeps the current tab from being clicked again.
		tabs[panelID].isEnabled = false;
		tabs[panelID].GetComponentInChildren<UILabel>().color = fontHighlightColor;
	}

	/// <summary>
	/// Repeats the button half of ToggleWidget for currentTab and leaves widget visibility
	/// unchanged.
	/// </summary>
	public void RefreshTabs()
	{
		foreach (UIButton button in tabs){
			button.isEnabled = true;
			button.GetComponentInChildren<UILabel>().color = fontColor;
		}
		
		tabs[currentTab].isEnabled = false;
		tabs[currentTab].GetComponentInChildren<UILabel>().color = fontHighlightColor;
	}
	// Update is called once per frame
	void Update () {
		if(Panel_Upgrades.activeSelf)
		{
			// The right arrow shows while the clip offset x is below 1122, and the left arrow
			// while it is above 28. Both show in the middle and only one shows at either end.
			// Example: an offset of 500 shows both, and an offset of 1122 shows only the left
			// arrow.
			if(Panel_Upgrades.transform.FindChild("Scroll View").gameObject.GetComponent<UIPanel>().clipOffset.x < 1122)
			{
				Panel_Upgrades.transform.FindChild("right_btn_upgrade").gameObject.SetActive(true);
			}
			else
			{
				Panel_Upgrades.transform.FindChild("right_btn_upgrade").gameObject.SetActive(false);
			}
			
			if(Panel_Upgrades.transform.FindChild("Scroll View").gameObject.GetComponent<UIPanel>().clipOffset.x > 28)
			{
				Panel_Upgrades.transform.FindChild("left_btn_upgrade").gameObject.SetActive(true);
			}
			else
			{
				Panel_Upgrades.transform.FindChild("left_btn_upgrade").gameObject.SetActive(false);
			}
		}
		else if(Panel_items.activeSelf)
		{
			// The items panel uses thresholds of 350 and 29. Example: an offset of 10 shows only
			// the right arrow, and 400 shows only the left.
			if(Panel_items.transform.FindChild("Scroll View").gameObject.GetComponent<UIPanel>().clipOffset.x < 350)
			{
				Panel_items.transform.FindChild("right_btn_items").gameObject.SetActive(true);
			}
			else
			{
				Panel_items.transform.FindChild("right_btn_items").gameObject.SetActive(false);
			}
			
			if(Panel_items.transform.FindChild("Scroll View").gameObject.GetComponent<UIPanel>().clipOffset.x > 29)
			{
				Panel_items.transform.FindChild("left_btn_items").gameObject.SetActive(true);
			}
			else
			{
				Panel_items.transform.FindChild("left_btn_items").gameObject.SetActive(false);
			}
		}
		
		
		// A one-shot signal. It is cleared before the block runs, so each time it is raised the
		// block runs once.
		if(StoreManagerScript.isOnceUpdateValue)
		{
			StoreManagerScript.isOnceUpdateValue = false;
		
			// Moves pending coins from ActualCash into Total_Cash, then sets ActualCash to 0. The
			// add must come before the reset or the pending amount is lost, and the reset keeps it
			// from being added a second time. Example: ActualCash 1000 and Total_Cash 250 give
			// Total_Cash 1250 and ActualCash 0.
			PlayerPrefs.SetInt("Total_Cash",(PlayerPrefs.GetInt("ActualCash")+ PlayerPrefs.GetInt("Total_Cash")));
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			PlayerPrefs.SetInt("ActualCash",0);
			
			// Each pack flag is cleared before its grant runs, so a grant is applied once for each
			// time its flag is raised.
			if(StoreManagerScript.isPack1Bought_saladBar)
			{
				StoreManagerScript.isPack1Bought_saladBar = false;
				on_INAPP_Pack1();
			}
			
			if(StoreManagerScript.isPack2Bought_saladBar)
			{
                StoreManagerScript.isPack2Bought_saladBar = false;
				on_INAPP_Pack2();
			}
			
			// Pack 3 grants the contents of both pack 1 and pack 2.
			if(StoreManagerScript.isPack3Bought_saladBar)
			{
				StoreManagerScript.isPack3Bought_saladBar = false;
				on_INAPP_Pack1();
				on_INAPP_Pack2();
			}
			
			// Pack 4 records only the first purchase time, as DateTime.ToBinary text, and sets
			// isPack4Bought. The HasKey check stops a repeated flag from overwriting that first
			// time.
			if(StoreManagerScript.isPack4Bought)
			{
				StoreManagerScript.isPack4Bought = false;
                if (!PlayerPrefs.HasKey("Pack4BuyingTime"))
                {
                    PlayerPrefs.SetString("Pack4BuyingTime",System.DateTime.Now.ToBinary().ToString());
                    PlayerPrefsX.SetBool("isPack4Bought", true);
                }
			}
		}
		
		// The back key leaves the store for the salad bar level screen. It then has the Engine
		// component save locally and starts its screenshot-and-save coroutine on this object, the
		// same steps backbtn takes.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("levelScreen_saladbar");
			GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().savegameLocally();
            StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());
		}
	}
		
	/// <summary>
	/// Grants pack 1 by writing fixed values, not by adding. The four machine upgrade levels become
	/// 4, the upgrade cap, and the machine counts become 3, 3, 1 and 3, the caps the buy methods
	/// check. Only the panel that is active now is redrawn; the other is redrawn when its tab is
	/// selected.
	/// </summary>
	void on_INAPP_Pack1()
	{
		PlayerPrefs.SetInt("stoveUpgradeNo_saladBar",4);
		PlayerPrefs.SetInt("teaMachineUpgradeNo_saladBar",4);
		PlayerPrefs.SetInt("hotTeaMachineUpgradeNo_saladBar",4);
		PlayerPrefs.SetInt("fryMachineUpgradeNo_saladBar",4);
		
		PlayerPrefs.SetInt("stoveCount_saladBar",3);
		PlayerPrefs.SetInt("teaCount_saladBar",3);
		PlayerPrefs.SetInt("hotTeaCount_saladBar",1);
		PlayerPrefs.SetInt("frenchFryCount_saladBar",3);
		
		if(Panel_Upgrades.activeSelf)
			initial_UpgradeValues();
		
		if(Panel_items.activeSelf)
			initial_itemsValues();
	}
	
	/// <summary>
	/// Marks the three candy items as owned and sets each count to 10000. This replaces any stored
	/// count rather than adding to it.
	/// </summary>
	void on_INAPP_Pack2()
	{
		PlayerPrefsX.SetBool("isCandy1_Bought_saladBar",true);
		PlayerPrefsX.SetBool("isCandy2_Bought_saladBar",true);
		PlayerPrefsX.SetBool("isCandy3_Bought_saladBar",true);
		
		PlayerPrefs.SetInt("isCandy1_count_saladBar",10000);
		PlayerPrefs.SetInt("isCandy2_count_saladBar",10000);
		PlayerPrefs.SetInt("isCandy3_count_saladBar",10000);
		
		if(Panel_items.activeSelf)
			initial_itemsValues();
		
		if(Panel_Upgrades.activeSelf)
			initial_UpgradeValues();
	}
	
	/// <summary>
	/// Upgrades the stove slot (Page_1/Sprite1). Level 4 is the cap: at 4 or more the call does
	/// nothing, not even the coin prompt. The price is stoveMachineChargers[level]. On success the
	/// balance drops by that price, the level rises by one and the slot shows the next price.
	/// Example: level 0 with 2000 coins pays 500, leaves 1500 and moves to level 1, showing a price
	/// of 1500 and a bar of 0.4.
	/// </summary>
	void upgrade_toaster()
	{
		if(PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")<4)
		{
			// The balance check reads the price at the current level. The same index is read again
			// for the deduction, before the level changes.
			if(PlayerPrefs.GetInt("Total_Cash")>=stoveMachineChargers[PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				// The balance is read, reduced and written back, and the label is then refreshed
				// from the saved value so screen and storage agree.
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount - stoveMachineChargers[PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")];
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				
				// The level is raised before the price label is rewritten, so the label shows the
				// cost of the next step rather than the one just paid.
				PlayerPrefs.SetInt("stoveUpgradeNo_saladBar",PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = stoveMachineChargers[PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")].ToString();
				
				// The bar fills in fifths: levels 0 to 4 give 0.2, 0.4, 0.6, 0.8 and 1.0.
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")+1)*0.2f);
				// Reaching level 4 swaps the price tag for the upgraded marker, so further clicks
				// fall through the cap check above.
				if(PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				// Not enough coins: no value is changed, and only the popup opens.
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the tea machine slot (Page_1/Sprite2) using teaMachineUpgradeNo_saladBar and
	/// teaMachineChargers, with the same cap of 4 and the same steps as upgrade_toaster. Example:
	/// level 2 costs 5000, then the slot shows 7000 and a bar of 0.8.
	/// </summary>
	void upgrade_HoneyTeaMachine()
	{
		if(PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=teaMachineChargers[PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount - teaMachineChargers[PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")];
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("teaMachineUpgradeNo_saladBar",PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text = teaMachineChargers[PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);	
			}
		}
	}
	
	/// <summary>
	/// Upgrades the hot tea machine slot (Page_1/Sprite3) using hotTeaMachineUpgradeNo_saladBar and
	/// hotTeaMachineChargers. Example: level 1 costs 1000, and the slot then shows 5000 with a bar
	/// of 0.6.
	/// </summary>
	void upgrade_LemonTeaMachine()
	{
		if(PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=hotTeaMachineChargers[PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -hotTeaMachineChargers[PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("hotTeaMachineUpgradeNo_saladBar",PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text =hotTeaMachineChargers[PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Upgrades the fry machine slot (Page_1/Sprite4) using fryMachineUpgradeNo_saladBar and
	/// fryMachineChargers. Example: level 3 costs 7000 and reaches the cap. The label is set to
	/// 8000, but the price tag is hidden and the upgraded marker shows instead.
	/// </summary>
	void upgrade_ColdDrinkMachine()
	{
		if(PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=fryMachineChargers[PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -fryMachineChargers[PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("fryMachineUpgradeNo_saladBar",PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text = fryMachineChargers[PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_2/Sprite1 using rotiUpgradeNo_saladBar and rotiChargers. Example:
	/// level 3 costs 7000, and the label then holds rotiChargers[4] = 1000 behind the hidden price
	/// tag.
	/// </summary>
	void upgrade_toast()
	{
		if(PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=rotiChargers[PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -rotiChargers[PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("rotiUpgradeNo_saladBar",PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text =rotiChargers[PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_2/Sprite2 using teaUpgradeNo_saladBar and teaChargers. Example:
	/// level 0 costs 500 and shows 1000 next.
	/// </summary>
	void upgrade_HoneyTea()
	{
		if(PlayerPrefs.GetInt("teaUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=teaChargers[PlayerPrefs.GetInt("teaUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -teaChargers[PlayerPrefs.GetInt("teaUpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("teaUpgradeNo_saladBar",PlayerPrefs.GetInt("teaUpgradeNo_saladBar")+1);
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text =teaChargers[PlayerPrefs.GetInt("teaUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("teaUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("teaUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_2/Sprite3 using hotTeaUpgradeNo_saladBar and hotTeaChargers.
	/// Example: level 2 costs 3000 and shows 7000 next with a bar of 0.8.
	/// </summary>
	void upgrade_LemonTea()
	{
		if(PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=hotTeaChargers[PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -hotTeaChargers[PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("hotTeaUpgradeNo_saladBar",PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text =hotTeaChargers[PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_2/Sprite4 using fryUpgradeNo_saladBar and frenchfryChargers. This
	/// key is separate from fryMachineUpgradeNo_saladBar, which upgrade_ColdDrinkMachine uses.
	/// </summary>
	void upgrade_ColdDrink()
	{
		if(PlayerPrefs.GetInt("fryUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=frenchfryChargers[PlayerPrefs.GetInt("fryUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -frenchfryChargers[PlayerPrefs.GetInt("fryUpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("fryUpgradeNo_saladBar",PlayerPrefs.GetInt("fryUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text =frenchfryChargers[PlayerPrefs.GetInt("fryUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("fryUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("fryUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_3/Sprite1 using saladUpgradeNo_saladBar and saladChargers.
	/// Example: level 0 costs 500, and the slot then shows 3000 with a bar of 0.4.
	/// </summary>
	void upgrade_yellowSas()
	{
		if(PlayerPrefs.GetInt("saladUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=saladChargers[PlayerPrefs.GetInt("saladUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -saladChargers[PlayerPrefs.GetInt("saladUpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("saladUpgradeNo_saladBar",PlayerPrefs.GetInt("saladUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text =saladChargers[PlayerPrefs.GetInt("saladUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("saladUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("saladUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_3/Sprite2 using nodleUpgradeNo_saladBar and noodleChargers.
	/// Example: level 2 costs 5000 and shows 10000 next.
	/// </summary>
	void upgrade_redSas()
	{
		if(PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=noodleChargers[PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -noodleChargers[PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("nodleUpgradeNo_saladBar",PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text =noodleChargers[PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_3/Sprite3 using nachoUpgradeNo_saladBar and nachosChargers.
	/// Example: level 3 costs 10000 and reaches the cap.
	/// </summary>
	void upgrade_greenSas()
	{
		if(PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=nachosChargers[PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -nachosChargers[PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")];
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("nachoUpgradeNo_saladBar",PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text =nachosChargers[PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_3/Sprite4 using candy1UpgradeNo_saladBar and candy1Chargers.
	/// Example: level 1 costs 1000 and shows 1500 next.
	/// </summary>
	void upgrade_cupcake()
	{
		if(PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=candy1Chargers[PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -candy1Chargers[PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("candy1UpgradeNo_saladBar",PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text =candy1Chargers[PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_4/Sprite1 using candy2UpgradeNo_saladBar and candy2Charges, with
	/// the same cap and steps as the other upgrade methods.
	/// </summary>
	void upgrade_gujia()
	{
		if(PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=candy2Charges[PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -candy2Charges[PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("candy2UpgradeNo_saladBar",PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text =candy2Charges[PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Upgrades the slot at Page_4/Sprite2 using candy3UpgradeNo_saladBar and candy3Charges.
	/// Example: level 2 costs 1500 and shows 3000 next with a bar of 0.8.
	/// </summary>
	void upgrade_corn()
	{
		if(PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")<4)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=candy3Charges[PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")])
			{
				NewSoundController.Static.Play_itemUpgrade();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -candy3Charges[PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")] ;
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("candy3UpgradeNo_saladBar",PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")+1);
				
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text =candy3Charges[PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")].ToString();
				Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")+1)*0.2f);
				if(PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")>=4)
				{
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/PriceTag").gameObject.SetActive(false);
					Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	
	/// <summary>
	/// Closes the insufficient-coins popup that any failed buy or upgrade opens.
	/// </summary>
	void nocoin_cancelBtn()
	{
		nocoin_prompt.SetActive(false);
	}
	
	/// <summary>
	/// Redraws every upgrade slot from saved levels. Each slot gets its price at the current level,
	/// a bar of (level+1)*0.2, and a swap to the upgraded marker at level 4. This method only ever
	/// hides price tags and shows upgraded markers, so an unmaxed slot keeps whatever state its
	/// scene objects already have.
	/// </summary>
	void initial_UpgradeValues()
	{
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = stoveMachineChargers[PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("stoveUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/upgraded").gameObject.SetActive(true);
		}
		
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text =teaMachineChargers[PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/upgraded").gameObject.SetActive(true);
		}
		
		// The Bar child on Page_1 and Page_2 Sprite3 stays shown while no hot tea machine is owned
		// (count 0) and is hidden once the count reaches 1. The pattern below does the same for
		// the fry count on Sprite4.
		if(PlayerPrefs.GetInt("hotTeaCount_saladBar") >= 1){
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/Bar").gameObject.SetActive(false);
		}else{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text =hotTeaMachineChargers[PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/upgraded").gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("frenchFryCount_saladBar") >= 1){
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/Bar").gameObject.SetActive(false);
		}else{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text =fryMachineChargers[PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/upgraded").gameObject.SetActive(true);
		}
		
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text =rotiChargers[PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("rotiUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/upgraded").gameObject.SetActive(true);
		}
		
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text =teaChargers[PlayerPrefs.GetInt("teaUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("teaUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("teaUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/upgraded").gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("hotTeaCount_saladBar") >= 1){
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/Bar").gameObject.SetActive(false);
		}else{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text =hotTeaChargers[PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/upgraded").gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("frenchFryCount_saladBar") >= 1){
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/Bar").gameObject.SetActive(false);
		}else{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text =frenchfryChargers[PlayerPrefs.GetInt("fryUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("fryUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("fryUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/upgraded").gameObject.SetActive(true);
		}
		
		// From here on, each Bar follows an ownership flag. buy_yellowSas, buy_redSas and
		// buy_greenSas set the first three flags, and the candy buys or pack 2 set the candy
		// flags. A false or unset flag keeps the Bar shown.
		if(PlayerPrefsX.GetBool("isSalad_Bought_saladBar"))
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/Bar").gameObject.SetActive(false);
		}
		else
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text =saladChargers[PlayerPrefs.GetInt("saladUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("saladUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("saladUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/upgraded").gameObject.SetActive(true);
		}
		
		if(PlayerPrefsX.GetBool("isNodle_Bought_saladBar"))
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/Bar").gameObject.SetActive(false);
		}
		else
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text =noodleChargers[PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("nodleUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/upgraded").gameObject.SetActive(true);
		}
		
		if(PlayerPrefsX.GetBool("isNacho_Bought_saladBar"))
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/Bar").gameObject.SetActive(false);
		}
		else
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text =nachosChargers[PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("nachoUpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/upgraded").gameObject.SetActive(true);
		}
		
		if(PlayerPrefsX.GetBool("isCandy1_Bought_saladBar"))
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/Bar").gameObject.SetActive(false);
		}
		else
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text =candy1Chargers[PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/Progress Bar").gameObject.GetComponent<UISlider>().value=((PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("candy1UpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/upgraded").gameObject.SetActive(true);
		}
		
		if(PlayerPrefsX.GetBool("isCandy2_Bought_saladBar"))
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/Bar").gameObject.SetActive(false);
		}
		else
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text =candy2Charges[PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("candy2UpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/upgraded").gameObject.SetActive(true);
		}
		
		if(PlayerPrefsX.GetBool("isCandy3_Bought_saladBar"))
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/Bar").gameObject.SetActive(false);
		}
		else
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/Bar").gameObject.SetActive(true);
		}
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text =candy3Charges[PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")].ToString();
		Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/Progress Bar").gameObject.GetComponent<UISlider>().value =((PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")+1)*0.2f);
		if(PlayerPrefs.GetInt("candy3UpgradeNo_saladBar")>=4)
		{
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/PriceTag").gameObject.SetActive(false);
			Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/upgraded").gameObject.SetActive(true);
		}
	}
	
	
	
	/// <summary>
	/// Buys another stove, up to a count of 3. The price is stoveMachine_buyChargers[count-1], so
	/// the saved count is expected to be at least 1 here. Example: count 1 costs 1000 and moves to
	/// count 2, which shows the next price of 1500. Buying at count 2 then reaches the cap, hides
	/// the price tag and shows the upgraded marker.
	/// </summary>
	void buy_toaster()
	{
		if(PlayerPrefs.GetInt("stoveCount_saladBar")<3)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=stoveMachine_buyChargers[PlayerPrefs.GetInt("stoveCount_saladBar")-1])
			{
				NewSoundController.Static.Play_itemBuy();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -stoveMachine_buyChargers[PlayerPrefs.GetInt("stoveCount_saladBar")-1];
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("stoveCount_saladBar",PlayerPrefs.GetInt("stoveCount_saladBar")+1);
				
				// The next price is written only while another stove can still be bought. The
				// badge below always shows the new count.
				if(PlayerPrefs.GetInt("stoveCount_saladBar")<3)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/PriceTag/Price").gameObject.GetComponent<UILabel>().text = stoveMachine_buyChargers[PlayerPrefs.GetInt("stoveCount_saladBar")-1].ToString();
				}
				Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("stoveCount_saladBar").ToString();
				
				if(PlayerPrefs.GetInt("stoveCount_saladBar")>=3)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/PriceTag").gameObject.SetActive(false);
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Buys another tea machine, up to a count of 3, priced at TeaMachine_buyChargers[count-1].
	/// Example: counts 1 and 2 each cost 1500, and the second purchase reaches the cap.
	/// </summary>
	void buy_honeyTeaMachine()
	{
		if(PlayerPrefs.GetInt("teaCount_saladBar")<3)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=TeaMachine_buyChargers[PlayerPrefs.GetInt("teaCount_saladBar")-1])
			{
				NewSoundController.Static.Play_itemBuy();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -TeaMachine_buyChargers[PlayerPrefs.GetInt("teaCount_saladBar")-1];
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("teaCount_saladBar",PlayerPrefs.GetInt("teaCount_saladBar")+1);
				
				if(PlayerPrefs.GetInt("teaCount_saladBar")<3)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/PriceTag/Price").gameObject.GetComponent<UILabel>().text = TeaMachine_buyChargers[PlayerPrefs.GetInt("teaCount_saladBar")-1].ToString();
				}
				Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("teaCount_saladBar").ToString();
				
				if(PlayerPrefs.GetInt("teaCount_saladBar")>=3)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/PriceTag").gameObject.SetActive(false);
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Buys the single hot tea machine. The cap is 1 and the price is
	/// hotTeaMachine_buyChargers[count], so count 0 costs 2000. After the increment the count is at
	/// least 1, so the price refresh branch is skipped and the slot goes straight to the upgraded
	/// marker.
	/// </summary>
	void buy_lemonTeaMachine()
	{
		if(PlayerPrefs.GetInt("hotTeaCount_saladBar")<1)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=hotTeaMachine_buyChargers[PlayerPrefs.GetInt("hotTeaCount_saladBar")])
			{
				NewSoundController.Static.Play_itemBuy();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -hotTeaMachine_buyChargers[PlayerPrefs.GetInt("hotTeaCount_saladBar")];
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("hotTeaCount_saladBar",PlayerPrefs.GetInt("hotTeaCount_saladBar")+1);
				
				if(PlayerPrefs.GetInt("hotTeaCount_saladBar")<1)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/PriceTag/Price").gameObject.GetComponent<UILabel>().text = hotTeaMachine_buyChargers[PlayerPrefs.GetInt("hotTeaCount_saladBar")].ToString();
				}
				Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("hotTeaCount_saladBar").ToString();
				
				if(PlayerPrefs.GetInt("hotTeaCount_saladBar")>=1)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/PriceTag").gameObject.SetActive(false);
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Buys another fry machine, up to a count of 3, priced at FryMachine_buyCharge[count]. Counts
	/// 0, 1 and 2 cost 1500, 2500 and 4000.
	/// </summary>
	void buy_coldDrinkMachine()
	{              
		if(PlayerPrefs.GetInt("frenchFryCount_saladBar")<3)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=FryMachine_buyCharge[PlayerPrefs.GetInt("frenchFryCount_saladBar")])
			{
				NewSoundController.Static.Play_itemBuy();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -FryMachine_buyCharge[PlayerPrefs.GetInt("frenchFryCount_saladBar")];
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				PlayerPrefs.SetInt("frenchFryCount_saladBar",PlayerPrefs.GetInt("frenchFryCount_saladBar")+1);
				
				// The next price is shown only while another machine can still be bought.
				if(PlayerPrefs.GetInt("frenchFryCount_saladBar")<3)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/PriceTag/Price").gameObject.GetComponent<UILabel>().text = FryMachine_buyCharge[PlayerPrefs.GetInt("frenchFryCount_saladBar")].ToString();
				}
				Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("frenchFryCount_saladBar").ToString();
				
				if(PlayerPrefs.GetInt("frenchFryCount_saladBar")>=3)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/PriceTag").gameObject.SetActive(false);
					Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Has two prices. While isCandy1_Bought_saladBar is false, a purchase costs a flat 500 and
	/// sets the flag. After that, each purchase costs cupcake_buyCharger (99). Both paths add 9 to
	/// isCandy1_count_saladBar and show the new count on the badge. Example: not owned, with 600
	/// coins: the player pays 500, the count goes from 0 to 9 and the price label switches to 99.
	/// An owned item with fewer than 99 coins falls through to the coin prompt.
	/// </summary>
	void buy_cupCake()
	{		
		if(PlayerPrefs.GetInt("Total_Cash")>=cupcake_buyCharger && PlayerPrefsX.GetBool("isCandy1_Bought_saladBar"))
		{
			NewSoundController.Static.Play_itemBuy();
			int ccAmount = PlayerPrefs.GetInt("Total_Cash");
			ccAmount = ccAmount -cupcake_buyCharger;
			PlayerPrefs.SetInt("Total_Cash",ccAmount);
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			
			PlayerPrefs.SetInt("isCandy1_count_saladBar",PlayerPrefs.GetInt("isCandy1_count_saladBar")+9);
			PlayerPrefsX.SetBool("isCandy1_Bought_saladBar",true);
			
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("isCandy1_count_saladBar").ToString();
		}
		else if(PlayerPrefs.GetInt("Total_Cash")>=500 && !PlayerPrefsX.GetBool("isCandy1_Bought_saladBar"))
		{
			NewSoundController.Static.Play_itemBuy();
			int ccaCount =  PlayerPrefs.GetInt("Total_Cash");
			ccaCount = ccaCount - 500;
			PlayerPrefs.SetInt("Total_Cash",ccaCount);
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			
			PlayerPrefs.SetInt("isCandy1_count_saladBar",PlayerPrefs.GetInt("isCandy1_count_saladBar")+9);
			PlayerPrefsX.SetBool("isCandy1_Bought_saladBar",true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/PriceTag/Price").gameObject.GetComponent<UILabel>().text =cupcake_buyCharger.ToString();
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("isCandy1_count_saladBar").ToString();
		}
		else
		{
			nocoin_prompt.SetActive(true);
		}
	}
	
	/// <summary>
	/// Same two-price scheme for the item at Page_2/buy gugiya: a flat 1500 the first time, then
	/// gujia_buyCharger. Each purchase adds 9 to isCandy2_count_saladBar.
	/// </summary>
	void buy_gujia()
	{ 
		if(PlayerPrefs.GetInt("Total_Cash")>=gujia_buyCharger && PlayerPrefsX.GetBool("isCandy2_Bought_saladBar"))
		{
			NewSoundController.Static.Play_itemBuy();
			int ccAmount = PlayerPrefs.GetInt("Total_Cash");
			ccAmount = ccAmount -gujia_buyCharger;
			PlayerPrefs.SetInt("Total_Cash",ccAmount);
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			
			PlayerPrefs.SetInt("isCandy2_count_saladBar",PlayerPrefs.GetInt("isCandy2_count_saladBar")+9);
			PlayerPrefsX.SetBool("isCandy2_Bought_saladBar",true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("isCandy2_count_saladBar").ToString();
		}
		else if(PlayerPrefs.GetInt("Total_Cash")>=1500 && !PlayerPrefsX.GetBool("isCandy2_Bought_saladBar"))
		{
			NewSoundController.Static.Play_itemBuy();
			int ccaCount =  PlayerPrefs.GetInt("Total_Cash");
			ccaCount = ccaCount - 1500;
			PlayerPrefs.SetInt("Total_Cash",ccaCount);
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			
			PlayerPrefs.SetInt("isCandy2_count_saladBar",PlayerPrefs.GetInt("isCandy2_count_saladBar")+9);
			PlayerPrefsX.SetBool("isCandy2_Bought_saladBar",true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/PriceTag/Price").gameObject.GetComponent<UILabel>().text =gujia_buyCharger.ToString();
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("isCandy2_count_saladBar").ToString();
		}
		else
		{
			nocoin_prompt.SetActive(true);
		}
	}
	
	/// <summary>
	/// Same two-price scheme for the item at Page_2/buy corn: a flat 3000 the first time, then
	/// corn_buyCharge. Each purchase adds 9 to isCandy3_count_saladBar.
	/// </summary>
	void buy_corn()
	{
		if(PlayerPrefs.GetInt("Total_Cash")>=corn_buyCharge && PlayerPrefsX.GetBool("isCandy3_Bought_saladBar"))
		{
			NewSoundController.Static.Play_itemBuy();
			int ccAmount = PlayerPrefs.GetInt("Total_Cash");
			ccAmount = ccAmount -corn_buyCharge;
			PlayerPrefs.SetInt("Total_Cash",ccAmount);
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			
			PlayerPrefs.SetInt("isCandy3_count_saladBar",PlayerPrefs.GetInt("isCandy3_count_saladBar")+9);
			PlayerPrefsX.SetBool("isCandy3_Bought_saladBar",true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("isCandy3_count_saladBar").ToString();
		}
		else if(PlayerPrefs.GetInt("Total_Cash")>=3000 && !PlayerPrefsX.GetBool("isCandy3_Bought_saladBar"))
		{
			NewSoundController.Static.Play_itemBuy();
			PlayerPrefs.SetInt("corn_buyCount", PlayerPrefs.GetInt("corn_buyCount")+1);
			int ccaCount =  PlayerPrefs.GetInt("Total_Cash");
			ccaCount = ccaCount - 3000;
			PlayerPrefs.SetInt("Total_Cash",ccaCount);
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			
			PlayerPrefs.SetInt("isCandy3_count_saladBar",PlayerPrefs.GetInt("isCandy3_count_saladBar")+9);
			PlayerPrefsX.SetBool("isCandy3_Bought_saladBar",true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/PriceTag/Price").gameObject.GetComponent<UILabel>().text =corn_buyCharge.ToString();
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("isCandy3_count_saladBar").ToString();
		}
		else
		{
			nocoin_prompt.SetActive(true);
		}
	}
	
	/// <summary>
	/// Pays yellowSas_buyCharge (500) and sets isSalad_Bought_saladBar. initial_UpgradeValues reads
	/// that flag to hide the Bar on the upgrade slot at Page_3/Sprite1. On the items slot the price
	/// tag is swapped for the upgraded marker and the Bar is shown.
	/// </summary>
	void buy_yellowSas()
	{
		if(PlayerPrefs.GetInt("Total_Cash")>=yellowSas_buyCharge)
		{
			NewSoundController.Static.Play_itemBuy();
			int ccAmount = PlayerPrefs.GetInt("Total_Cash");
			ccAmount = ccAmount -yellowSas_buyCharge;
			PlayerPrefs.SetInt("Total_Cash",ccAmount);
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

			
			PlayerPrefsX.SetBool("isSalad_Bought_saladBar",true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/upgraded").gameObject.SetActive(true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/Bar").gameObject.SetActive(true);
		}
		else
		{
			nocoin_prompt.SetActive(true);
		}
	}
	
	/// <summary>
	/// Pays redSas_buyCharge (1700) and sets isNodle_Bought_saladBar, which controls the Bar on the
	/// upgrade slot at Page_3/Sprite2.
	/// </summary>
	void buy_redSas()
	{
		if(PlayerPrefs.GetInt("Total_Cash")>=redSas_buyCharge)
		{
			NewSoundController.Static.Play_itemBuy();
			int ccAmount = PlayerPrefs.GetInt("Total_Cash");
			ccAmount = ccAmount -redSas_buyCharge;
			PlayerPrefs.SetInt("Total_Cash",ccAmount);
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

			
			PlayerPrefsX.SetBool("isNodle_Bought_saladBar",true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/upgraded").gameObject.SetActive(true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/Bar").gameObject.SetActive(true);
		}
		else
		{
			nocoin_prompt.SetActive(true);
		}
	}
	
	/// <summary>
	/// Pays greenSas_buyCharge (2500) and sets isNacho_Bought_saladBar, which controls the Bar on
	/// the upgrade slot at Page_3/Sprite3. The items slot it updates is named "buy salad".
	/// </summary>
	void buy_greenSas()
	{
		if(PlayerPrefs.GetInt("Total_Cash")>=greenSas_buyCharge)
		{
			NewSoundController.Static.Play_itemBuy();
			int ccAmount = PlayerPrefs.GetInt("Total_Cash");
			ccAmount = ccAmount -greenSas_buyCharge;
			PlayerPrefs.SetInt("Total_Cash",ccAmount);
			total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

			
			PlayerPrefsX.SetBool("isNacho_Bought_saladBar",true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/upgraded").gameObject.SetActive(true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/Bar").gameObject.SetActive(true);
		}
		else
		{
			nocoin_prompt.SetActive(true);
		}
	}
	
	/// <summary>
	/// Redraws every items slot from saved state. An owned one-time item hides its price and shows
	/// its Bar and upgraded marker; an unowned one shows its price and hides the Bar. Machine and
	/// plate slots show the next price while below their cap and the count on the badge. Candy
	/// slots show their count and either the first-purchase price or the repeat price.
	/// </summary>
	void initial_itemsValues()
	{
		if(PlayerPrefsX.GetBool("isSalad_Bought_saladBar"))
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/Bar").gameObject.SetActive(true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/upgraded").gameObject.SetActive(true);
		}
		else
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/PriceTag/Price").gameObject.GetComponent<UILabel>().text =yellowSas_buyCharge.ToString();

			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/Bar").gameObject.SetActive(false);
		}
		 
		if(PlayerPrefsX.GetBool("isNodle_Bought_saladBar"))
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/Bar").gameObject.SetActive(true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/upgraded").gameObject.SetActive(true);
		}
		else
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/PriceTag/Price").gameObject.GetComponent<UILabel>().text =redSas_buyCharge.ToString();

			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/Bar").gameObject.SetActive(false);
		}
		
		if(PlayerPrefsX.GetBool("isNacho_Bought_saladBar"))
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/Bar").gameObject.SetActive(true);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/upgraded").gameObject.SetActive(true);
		}
		else
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/PriceTag/Price").gameObject.GetComponent<UILabel>().text =greenSas_buyCharge.ToString();

			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/Bar").gameObject.SetActive(false);
		}
		
		// Same count-minus-one lookup as buy_toaster, so a saved stove count of at least 1 is
		// expected here.
		if(PlayerPrefs.GetInt("stoveCount_saladBar")<3)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/PriceTag/Price").gameObject.GetComponent<UILabel>().text = stoveMachine_buyChargers[PlayerPrefs.GetInt("stoveCount_saladBar")-1].ToString();
			 
		}
		Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("stoveCount_saladBar").ToString();
		
		if(PlayerPrefs.GetInt("stoveCount_saladBar")>=3)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/upgraded").gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("teaCount_saladBar")<3)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/PriceTag/Price").gameObject.GetComponent<UILabel>().text = TeaMachine_buyChargers[PlayerPrefs.GetInt("teaCount_saladBar")-1].ToString();
			 
		}
		Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("teaCount_saladBar").ToString();
		
		if(PlayerPrefs.GetInt("teaCount_saladBar")>=3)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/upgraded").gameObject.SetActive(true);
		}
		
		// The hot tea cap is 1, so only count 0 shows a price (2000). Any higher count shows the
		// upgraded marker.
		if(PlayerPrefs.GetInt("hotTeaCount_saladBar")<1)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/PriceTag/Price").gameObject.GetComponent<UILabel>().text = hotTeaMachine_buyChargers[PlayerPrefs.GetInt("hotTeaCount_saladBar")].ToString();
			 
		}
		Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("hotTeaCount_saladBar").ToString();
		
		if(PlayerPrefs.GetInt("hotTeaCount_saladBar")>=1)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/upgraded").gameObject.SetActive(true);
		}
		
		// The price is written only while below the cap; the badge is written always.
		if(PlayerPrefs.GetInt("frenchFryCount_saladBar")<3)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/PriceTag/Price").gameObject.GetComponent<UILabel>().text = FryMachine_buyCharge[PlayerPrefs.GetInt("frenchFryCount_saladBar")].ToString();
		}
		Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("frenchFryCount_saladBar").ToString();
		
		if(PlayerPrefs.GetInt("frenchFryCount_saladBar")>=3)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/upgraded").gameObject.SetActive(true);
		}
		
		
		// Plates are capped at 6 and priced at plateCharges[count-1]. Example: count 1 shows 300
		// and count 5 shows 3000.
		if(PlayerPrefs.GetInt("plateCount_saladBar")<6)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/PriceTag/Price").gameObject.GetComponent<UILabel>().text = plateCharges[PlayerPrefs.GetInt("plateCount_saladBar")-1].ToString();
			 
		}
		Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("plateCount_saladBar").ToString();
		
		if(PlayerPrefs.GetInt("plateCount_saladBar")>=6)
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/upgraded").gameObject.SetActive(true);
		}
		
		
		 

		// Candy badges always show the stored count. The price shows the flat first-purchase
		// amount until the ownership flag is set, then the repeat price.
		Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("isCandy1_count_saladBar").ToString();
		
		if(!PlayerPrefsX.GetBool("isCandy1_Bought_saladBar"))
		{
			// This literal must stay equal to the flat price in buy_cupCake.
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/PriceTag/Price").gameObject.GetComponent<UILabel>().text = "500";
		}
		else
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cupcake_buyCharger.ToString();
		}
		
		Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("isCandy2_count_saladBar").ToString();
		
		if(!PlayerPrefsX.GetBool("isCandy2_Bought_saladBar"))
		{
			// This literal must stay equal to the flat price in buy_gujia.
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/PriceTag/Price").gameObject.GetComponent<UILabel>().text = "1500";
		}
		else
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/PriceTag/Price").gameObject.GetComponent<UILabel>().text = gujia_buyCharger.ToString();
		}
		
		
		Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text =PlayerPrefs.GetInt("isCandy3_count_saladBar").ToString();
		
		if(!PlayerPrefsX.GetBool("isCandy3_Bought_saladBar"))
		{
			// This literal must stay equal to the flat price in buy_corn.
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/PriceTag/Price").gameObject.GetComponent<UILabel>().text = "3000";
		}
		else
		{
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/PriceTag/Price").gameObject.GetComponent<UILabel>().text = corn_buyCharge.ToString();
		}
	}
	
	/// <summary>
	/// Buys another plate, up to a count of 6, priced at plateCharges[count-1], so a saved count of
	/// at least 1 is expected. Example: counts 1 to 5 cost 300, 500, 900, 1200 and 3000. The
	/// purchase at count 5 reaches 6, hides the price tag and shows the upgraded marker.
	/// </summary>
	void buy_plate()
	{
		if(PlayerPrefs.GetInt("plateCount_saladBar")<6)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=plateCharges[PlayerPrefs.GetInt("plateCount_saladBar")-1])
			{
				NewSoundController.Static.Play_itemBuy();
				int ccAmount = PlayerPrefs.GetInt("Total_Cash");
				ccAmount = ccAmount -plateCharges[PlayerPrefs.GetInt("plateCount_saladBar")-1];
				PlayerPrefs.SetInt("Total_Cash",ccAmount);
				total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
				
				PlayerPrefs.SetInt("plateCount_saladBar",PlayerPrefs.GetInt("plateCount_saladBar")+1);
				// The next price is written only while another plate can be bought. The badge
				// always shows the new count.
				if(PlayerPrefs.GetInt("plateCount_saladBar")<6)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/PriceTag/Price").gameObject.GetComponent<UILabel>().text =  plateCharges[PlayerPrefs.GetInt("plateCount_saladBar")-1].ToString();
				}
				Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("plateCount_saladBar").ToString();
				
				if(PlayerPrefs.GetInt("plateCount_saladBar")>=6)
				{
					Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/PriceTag").gameObject.SetActive(false);
					Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/upgraded").gameObject.SetActive(true);
				}
			}
			else
			{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	
	void backbtn()
	{
		// Same exit path as the back key in Update, with a click sound first.
		NewSoundController.Static.Play_btnclick();
		Application.LoadLevel("levelScreen_saladbar");
		GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().savegameLocally();
        StartCoroutine(GameObject.Find("Engine").GetComponent<LeaderboardScript_New>().MakeScreenshotAndSaveGameData());
	}
	
	//-----------------------------newprompts-----------------------------------------------------------------------------------------------------
	
	public void newclosePrompt()
	{
		// Hides all four pack popups and the backdrop together, whichever one was open.
		NewSoundController.Static.Play_btnclick();
		comboPrompts.transform.FindChild("pack1").gameObject.SetActive(false);
		comboPrompts.transform.FindChild("pack2").gameObject.SetActive(false);
		comboPrompts.transform.FindChild("pack3").gameObject.SetActive(false);
		comboPrompts.transform.FindChild("pack4").gameObject.SetActive(false);
		comboPrompts.transform.FindChild("prompt_trans").gameObject.SetActive(false);
	}
	
	public void showPack_prompts(GameObject g)
	{
		// Opens the child of comboPrompts whose name equals g's name, together with the shared
		// backdrop. g must carry the name of an existing child, such as pack1, or FindChild
		// returns null and the call throws.
		NewSoundController.Static.Play_popUpin();
		comboPrompts.transform.FindChild(g.name).gameObject.SetActive(true);
		comboPrompts.transform.FindChild("prompt_trans").gameObject.SetActive(true);
	}
	
}
