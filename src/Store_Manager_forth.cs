/*
 * Runs the in-game store for one part of the game, with three tabbed panels: per-item upgrades,
 * purchasable machines and toppings, and a bank of coin packs. All progress is kept in PlayerPrefs
 * and PlayerPrefsX keys. Levels, counts and bought flags are read from those keys to pick array
 * prices and set labels, sliders and overlays. Each purchase checks and deducts "Total_Cash",
 * writes the new state back and redraws only the affected tile. Awake must run first: it fills the
 * price arrays that OnEnable, Start and every button handler index. Update watches flags that
 * StoreManagerScript raises after an in-app purchase and applies the granted coins and packs.
 */
using UnityEngine;

public class Store_Manager_forth : MonoBehaviour {

	/// <summary>
	/// The three tab panels. Update checks Panel_Upgrades before Panel_items, and the pack grants
	/// refresh whichever of the two is active.
	/// </summary>
	public GameObject Panel_Bank;
	public GameObject Panel_Upgrades;
	public GameObject Panel_items;

	/// <summary>
	/// Shown whenever a purchase is refused for lack of cash; hidden again in Awake and by
	/// nocoin_cancelBtn.
	/// </summary>
	public GameObject nocoin_prompt;
	private int[] plateCharges;
	/// <summary>
	/// Upgrade price tables. Each is indexed by the item's stored upgrade level, so entry n is the
	/// price of going from level n to n+1.
	/// </summary>
	private int[] potMachineChargers;
	private int[] drinkMachine1Chargers;
	private int[] drinkMachine2Chargers;
	private int[] pizzaMachineChargers;
	private int[] food1Charges;
	private int[] food2Charges;
	private int[] food3Charges;
	private int[] mainTop1Charges;
	private int[] mainTop2Charges;
	private int[] mainTop3Charges;
	private int[] mainTop4Charges;
	private int[] pizzaCharges;
	private int[] pizzaTop1Charges;
	private int[] pizzaTop2Charges;
	private int[] pizzaTop3Charges;
	private int[] rs1Charges;
	private int[] rs2Charges;
	private int[] drink1Charges;
	private int[] drink2Charges;
	/// <summary>
	/// Machine price tables. Each is indexed by how many of that machine are already owned. Its
	/// length must be at least the max_limit passed with it, or the price lookup runs past the end.
	/// </summary>
	private int[] boiler_buyChargers;
	private int[] drinkMachine_buyChargers;
	private int[] pizzaMachine_buyChargers;
	private int[] plate_buyChargers;
	private int[] pizzaTop_buyCharges;
	private int[] mainTop_buyCharges;
	/// <summary>
	/// Flat prices for single purchases. The two rs items cost these only after their first
	/// purchase; the first purchase uses a fixed 1000 or 5000 in buy_rs1 and buy_rs2.
	/// </summary>
	private int rs1_buyCharges;
	private int rs2_buyCharges;
	private int food2_buyCharges;
	private int food3_buyCharges;
	/// <summary>
	/// Label colours for tab buttons: fontHighlightColor marks the selected tab, fontColor all
	/// others.
	/// </summary>
	public Color32 fontHighlightColor;
	public Color32 fontColor;
	/// <summary>
	/// Parallel arrays indexed by panel id 0 to 2 (upgrades, items, bank), as passed to
	/// ToggleWidget.
	/// </summary>
	public UIButton[] tabs;
	public UIWidget[] widgets;
	/// <summary>
	/// Index of the selected tab; RefreshTabs uses it to restore the highlight.
	/// </summary>
	public int currentTab;
	/// <summary>
	/// Looked up by name in Awake; used by every purchase to show the new "Total_Cash".
	/// </summary>
	private GameObject total_cash_label;
	private GameObject total_stars;
	LeaderboardScript_New LSN;

	/// <summary>
	/// Ascending count thresholds, one per entry of lockGameobject at the same index. Awake unlocks
	/// entry i when the count of cleared levels reaches chkLock_no[i]. lockGameobject therefore
	/// needs at least 13 entries.
	/// </summary>
	public int[] chkLock_no = { 3, 5, 6, 9, 11, 13, 15, 17, 19, 21, 23, 25, 28 };
	public GameObject comboPrompts;
	public GameObject[] packs;
	public GameObject[] lockGameobject;
	// Use this for initialization
	void Awake()
	{
		// Needs a scene object named "Engine" carrying LeaderboardScript_New; without it Find
		// returns null and this line throws.
		LSN = GameObject.Find("Engine").GetComponent<LeaderboardScript_New>();
		// Fills every price table before OnEnable and Start run. Unity calls Awake, then OnEnable,
		// then Start, so the lookups in OnEnable's initial_UpgradeValues see filled arrays.
		plateCharges = new int[6];
		plateCharges[0] = 500;
		plateCharges[1] = 1000;
		plateCharges[2] = 1500;
		plateCharges[3] = 3000;
		plateCharges[4] = 5000;
		plateCharges[5] = 7000;
		
		potMachineChargers = new int[5];
		potMachineChargers[0] = 1500;
		potMachineChargers[1] = 2500;
		potMachineChargers[2] = 6000;
		potMachineChargers[3] = 9000;
		potMachineChargers[4] = 8000;
		
		drinkMachine1Chargers = new int[5];
		drinkMachine1Chargers[0] = 1000;
		drinkMachine1Chargers[1] = 3000;
		drinkMachine1Chargers[2] = 5000;
		drinkMachine1Chargers[3] = 8000;
		drinkMachine1Chargers[4] = 8000;
		
		drinkMachine2Chargers = new int[5];
		drinkMachine2Chargers[0] = 1000;
		drinkMachine2Chargers[1] = 3000;
		drinkMachine2Chargers[2] = 5000;
		drinkMachine2Chargers[3] = 8000;
		drinkMachine2Chargers[4] = 8000;
		
		pizzaMachineChargers = new int[5];
		pizzaMachineChargers[0] = 1000;
		pizzaMachineChargers[1] = 3000;
		pizzaMachineChargers[2] = 5000;
		pizzaMachineChargers[3] = 8000;
		pizzaMachineChargers[4] = 8000;
		
		food1Charges = new int[5];
		food1Charges[0] = 1000;
		food1Charges[1] = 3000;
		food1Charges[2] = 5000;
		food1Charges[3] = 8000;
		food1Charges[4] = 8000;
		
		food2Charges = new int[5];
		food2Charges[0] = 1000;
		food2Charges[1] = 3000;
		food2Charges[2] = 5000;
		food2Charges[3] = 8000;
		food2Charges[4] = 8000;

		food3Charges = new int[5];
		food3Charges[0] = 1000;
		food3Charges[1] = 3000;
		food3Charges[2] = 5000;
		food3Charges[3] = 8000;
		food3Charges[4] = 8000;
		
		
		
		mainTop1Charges = new int[5];
		mainTop1Charges[0] = 500;
		mainTop1Charges[1] = 1200;
		mainTop1Charges[2] = 3500;
		mainTop1Charges[3] = 6000;
		mainTop1Charges[4] = 8000;
		
		mainTop2Charges = new int[5];
		mainTop2Charges[0] = 500;
		mainTop2Charges[1] = 1200;
		mainTop2Charges[2] = 3500;
		mainTop2Charges[3] = 6000;
		mainTop2Charges[4] = 8000;
		
		mainTop3Charges = new int[5];
		mainTop3Charges[0] = 500;
		mainTop3Charges[1] = 1200;
		mainTop3Charges[2] = 3500;
		mainTop3Charges[3] = 6000;
		mainTop3Charges[4] = 8000;
		
		mainTop4Charges = new int[5];
		mainTop4Charges[0] = 500;
		mainTop4Charges[1] = 1200;
		mainTop4Charges[2] = 3500;
		mainTop4Charges[3] = 6000;
		mainTop4Charges[4] = 8000;
		
		pizzaCharges = new int[5];
		pizzaCharges[0] = 500;
		pizzaCharges[1] = 1000;
		pizzaCharges[2] = 3000;
		pizzaCharges[3] = 5000;
		pizzaCharges[4] = 8000;
		
		pizzaTop1Charges = new int[5];
		pizzaTop1Charges[0] = 500;
		pizzaTop1Charges[1] = 1200;
		pizzaTop1Charges[2] = 3500;
		pizzaTop1Charges[3] = 6000;
		pizzaTop1Charges[4] = 8000;
		
		pizzaTop2Charges = new int[5];
		pizzaTop2Charges[0] = 500;
		pizzaTop2Charges[1] = 1200;
		pizzaTop2Charges[2] = 3500;
		pizzaTop2Charges[3] = 6000;
		pizzaTop2Charges[4] = 8000;
		
		pizzaTop3Charges = new int[5];
		pizzaTop3Charges[0] = 500;
		pizzaTop3Charges[1] = 1200;
		pizzaTop3Charges[2] = 3500;
		pizzaTop3Charges[3] = 6000;
		pizzaTop3Charges[4] = 8000;
		
		rs1Charges = new int[5];
		rs1Charges[0] = 500;
		rs1Charges[1] = 1000;
		rs1Charges[2] = 3000;
		rs1Charges[3] = 5000;
		rs1Charges[4] = 8000;
		
		rs2Charges = new int[5];
		rs2Charges[0] = 500;
		rs2Charges[1] = 1000;
		rs2Charges[2] = 3000;
		rs2Charges[3] = 5000;
		rs2Charges[4] = 8000;
		
		drink1Charges = new int[5];
		drink1Charges[0] = 1000;
		drink1Charges[1] = 3000;
		drink1Charges[2] = 5000;
		drink1Charges[3] = 8000;
		drink1Charges[4] = 8000;
		
		drink2Charges = new int[5];

		drink2Charges[0] = 1000;
		drink2Charges[1] = 3000;
		drink2Charges[2] = 5000;
		drink2Charges[3] = 8000;
		drink2Charges[4] = 8000;
		
		
		boiler_buyChargers = new int[3];
		boiler_buyChargers[0] = 3500;
		boiler_buyChargers[1] = 3500;
		boiler_buyChargers[2] = 6000;
		drinkMachine_buyChargers = new int[2];
		drinkMachine_buyChargers[0] = 5000;
		drinkMachine_buyChargers[1] = 5000;
		pizzaMachine_buyChargers = new int[3];
		pizzaMachine_buyChargers[0] = 2500;
		pizzaMachine_buyChargers[1] = 3500;
		pizzaMachine_buyChargers[2] = 5000;
		plate_buyChargers = new int[4];
		plate_buyChargers[0] = 1000;
		plate_buyChargers[1] = 1000;
		plate_buyChargers[2] = 2200;
		plate_buyChargers[3] = 5000;
		
		pizzaTop_buyCharges = new int[3];
		pizzaTop_buyCharges[0] = 2500;
		pizzaTop_buyCharges[1] = 3500;
		pizzaTop_buyCharges[2] = 4000;
		
		mainTop_buyCharges = new int[4];
		mainTop_buyCharges[0] = 2500;
		mainTop_buyCharges[1] = 3500;
		mainTop_buyCharges[2] = 3500;
		mainTop_buyCharges[3] = 6000;
		
		rs1_buyCharges = 250;
		rs2_buyCharges = 250;
		food2_buyCharges = 1000;
		food3_buyCharges = 6000;
		
		// Hide the no-cash prompt so the store opens without it.
		nocoin_prompt.SetActive(false);
		total_cash_label = GameObject.Find("Total_cash");
		total_stars = GameObject.Find("Total_stars");
		
		// Counts entries equal to 1 in the stored level array, not stars. The array must hold at
		// least 60 entries or the loop throws.
		int Total_star_get = 0;
		levelstardata_forth.Level_no_array_forth = PlayerPrefsX.GetIntArray("Level_no_array_forth");
		for (int l = 0; l < 60; l++)
		{
			if (levelstardata_forth.Level_no_array_forth[l] == 1)
			{
				Total_star_get += 1;
				
			}
		}
		// Example: with 10 cleared levels, thresholds 3, 5, 6 and 9 pass. The first four tiles
		// show their price tag; the other nine show the lock.
		for (int i = 0; i < 13; i++)
		{
			if (Total_star_get >= chkLock_no[i])
			{
				lockGameobject[i].transform.FindChild("lock").gameObject.SetActive(false);
				lockGameobject[i].transform.FindChild("PriceTag").gameObject.SetActive(true);
			}
			else
			{
				lockGameobject[i].transform.FindChild("lock").gameObject.SetActive(true);
				lockGameobject[i].transform.FindChild("PriceTag").gameObject.SetActive(false);
				// Locked tiles at thresholds 3, 6, 21 and 23 also have their "Badge" child hidden.
				// Other locked tiles, and every unlocked tile, leave the badge as the scene set
				// it.
				if (chkLock_no[i] == 3 || chkLock_no[i] == 21 || chkLock_no[i] == 23 || chkLock_no[i] == 6)
				{
					lockGameobject[i].transform.FindChild("Badge").gameObject.SetActive(false);
				}
			}
			
		}
		
	}
	// Use this for initialization
	void Start () {
		
		// Redraws both panels from saved state, then shows only the upgrades panel, matching the
		// tab OnEnable selected.
		initial_UpgradeValues();
		initial_itemsValues();
		Panel_items.SetActive(false);
		Panel_Bank.SetActive(false);
		Panel_Upgrades.SetActive(true);
		total_cash_label.GetComponent<UILabel>().text=PlayerPrefs.GetInt("Total_Cash").ToString();
		// Unlike Awake's count, this sums the per-level star values over the first 60 levels.
		// Example: values 3, 2, 0 and the rest 0 give 5 stars.
		levelstardata_forth.Level_star_array_forth = PlayerPrefsX.GetIntArray("Level_star_array_forth");
		int Total_stars_get=0;
		for (int j = 0; j < 60; j++)
		{
	
				Total_stars_get+=levelstardata_forth.Level_star_array_forth[j];
			
		}
		total_stars.GetComponent<UILabel>().text=Total_stars_get.ToString();
		
		AdsManager.bannerShowAds();
	}

	/// <summary>
	/// Runs after Awake and before Start on first activation, and again on each re-enable. The
	/// store therefore always reopens on the upgrades tab with fresh values.
	/// </summary>
	void OnEnable()
	{
		ToggleWidgetA();
		currentTab = 0;
	}

	/// <summary>
	/// Button handler for tab 0. Redraws the upgrade tiles because other tabs or pack grants may
	/// have changed the stored levels.
	/// </summary>
	public void ToggleWidgetA()
	{
		ToggleWidget(0);
		currentTab = 0;
		initial_UpgradeValues () ;

	}

	/// <summary>
	/// Button handler for tab 1. Re-reads owned counts and bought flags into the item tiles.
	/// </summary>
	public void ToggleWidgetB()
	{
		ToggleWidget(1);
		currentTab = 1;
		initial_itemsValues () ;
	}
	/// <summary>
	/// Button handler for tab 2. Activates Panel_Bank explicitly and writes the six coin-pack price
	/// labels each time the tab opens.
	/// </summary>
	public void ToggleWidgetC()
	{
		ToggleWidget(2);
		currentTab = 2;
		Panel_Bank.SetActive (true);
		// Coin-pack price strings come from entries 0 to 5 of StoreManagerScript.GooglePrice, in
		// the order of inApp_coinbuy1 to inApp_coinbuy6, as in the salad bar store.
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy1/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [0];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy2/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [1];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy3/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [2];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy4/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [3];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy5/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [4];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy6/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [5];

	}

	/// <summary>
	/// Deactivates every widget and then activates the chosen one, so exactly one stays visible. It
	/// also re-enables every tab button and then disables the chosen one, leaving the selected tab
	/// unclickable and in the highlight colour.
	/// </summary>
	private void ToggleWidget(int panelID)
	{
		foreach (UIWidget widget in widgets)
		{
			NGUITools.SetActive(widget.gameObject, false);
		}
		
		NGUITools.SetActive(widgets[panelID].gameObject, true);
		
		foreach (UIButton button in tabs)
		{
			button.isEnabled = true;	
			button.GetComponentInChildren<UILabel>().color = fontColor;
		}
		
		tabs[panelID].isEnabled = false;
		tabs[panelID].GetComponentInChildren<UILabel>().color = fontHighlightColor;
	}
	
	/// <summary>
	/// Same button and colour pass as ToggleWidget, driven by currentTab, without touching which
	/// widget is visible.
	/// </summary>
	public void RefreshTabs()
	{
		foreach (UIButton button in tabs)
		{
			button.isEnabled = true;	
			button.GetComponentInChildren<UILabel>().color = fontColor;
		}
		
		tabs[currentTab].isEnabled = false;
		tabs[currentTab].GetComponentInChildren<UILabel>().color = fontHighlightColor;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Shows the scroll arrows only while the view can scroll further. Right appears while
		// clipOffset.x is below the panel's end value; left appears once it passes the start
		// value. Only one panel is checked per frame, and the bank panel has no arrows.
		if(Panel_Upgrades.activeSelf)
		{
			
			// Example: an offset of 600 lies between 28 and 1122, so both arrows show. At 1122 or
			// more only the left arrow remains.
			if (Panel_Upgrades.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x < 1122) {
					Panel_Upgrades.transform.FindChild ("right_btn_upgrade").gameObject.SetActive (true);
				} else {
					Panel_Upgrades.transform.FindChild ("right_btn_upgrade").gameObject.SetActive (false);
				}
				if (Panel_Upgrades.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x > 28) {
					Panel_Upgrades.transform.FindChild ("left_btn_upgrade").gameObject.SetActive (true);
				} else {
					Panel_Upgrades.transform.FindChild ("left_btn_upgrade").gameObject.SetActive (false);
				}
			
		}
		else if(Panel_items.activeSelf)
		{
			
			if (Panel_items.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x < 350) {
				Panel_items.transform.FindChild ("right_btn_items").gameObject.SetActive (true);
			} else {
				Panel_items.transform.FindChild ("right_btn_items").gameObject.SetActive (false);
			}
			if (Panel_items.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x > 29) {
				Panel_items.transform.FindChild ("left_btn_items").gameObject.SetActive (true);
			} else {
				Panel_items.transform.FindChild ("left_btn_items").gameObject.SetActive (false);
			}
		}

		//========================= In-app purchases====================

		if(StoreManagerScript.isOnceUpdateValue)
		{
			StoreManagerScript.isOnceUpdateValue = false;

			// Adds the pending "ActualCash" into "Total_Cash", then zeroes it. The order matters:
			// resetting before the add would drop the coins, and skipping the reset would add them
			// again next time.
			PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("ActualCash")+PlayerPrefs.GetInt("Total_Cash"));
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			PlayerPrefs.SetInt("ActualCash", 0);

			if(StoreManagerScript.isPack1Bought_seaFood)
			{
				StoreManagerScript.isPack1Bought_seaFood = false;
				on_INAPP_Pack1 ();
			}
			if(StoreManagerScript.isPack2Bought_seaFood)
			{
				StoreManagerScript.isPack2Bought_seaFood = false;
				on_INAPP_Pack2 ();
			}
			// The third pack grants the same as the first two together.
			if(StoreManagerScript.isPack3Bought_seaFood)
			{
				StoreManagerScript.isPack3Bought_seaFood = false;
				on_INAPP_Pack1 ();
				on_INAPP_Pack2 ();
			}
			if(StoreManagerScript.isPack4Bought)
			{
				StoreManagerScript.isPack4Bought = false;
				// Stores the first pack 4 purchase time, as DateTime.ToBinary text, and its flag.
				// A later purchase leaves the saved time unchanged because the key already exists.
				if(!PlayerPrefs.HasKey("Pack4BuyingTime"))
				{
					PlayerPrefs.SetString("Pack4BuyingTime",System.DateTime.Now.ToBinary().ToString());
					PlayerPrefsX.SetBool("isPack4Bought",true);
				}
			}
		}

		// Escape, which is also the Android back button, leaves the store for the
		// "levelScreen_forth" scene.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel ("levelScreen_forth");
		}
	}

	/// <summary>
	/// Grants pack 1. It sets four upgrade levels to 4, the top level Upgrade_btn allows. It sets
	/// the pot, drink and pizza machine counts to 3, 2 and 3, the max_limit each buy_MachineItems
	/// call uses, and marks the pizza machine bought. The visible panel is then redrawn so the
	/// grant shows at once.
	/// </summary>
	void on_INAPP_Pack1()
	{
		PlayerPrefs.SetInt ("potUpgradeNo_forth", 4);
		PlayerPrefs.SetInt ("drinkMachine1UpgradeNo_forth", 4);
		PlayerPrefs.SetInt ("drinkMachine2UpgradeNo_forth", 4);
		PlayerPrefs.SetInt ("pizzaMachineUpgradeNo_forth", 4);
		PlayerPrefs.SetInt ("potCount_forth", 3);
		PlayerPrefs.SetInt ("tea_count_forth", 2);
		PlayerPrefs.SetInt ("pizza_count_forth", 3);
		PlayerPrefsX.SetBool ("ispizzaMachine_Bought_forth", true);

		if (Panel_Upgrades.activeSelf) {
			initial_UpgradeValues ();
		}
		if (Panel_items.activeSelf) {
			initial_itemsValues ();
		}
	}

	/// <summary>
	/// Grants pack 2. It marks both candy items as bought and sets each count to 1000, then redraws
	/// whichever panel is active.
	/// </summary>
	void on_INAPP_Pack2()
	{
		PlayerPrefsX.SetBool ("isCandy1_Bought_forth", true);
		PlayerPrefsX.SetBool ("isCandy2_Bought_forth", true);
		PlayerPrefs.SetInt ("isCandy1_count_forth", 1000);
		PlayerPrefs.SetInt ("isCandy2_count_forth", 1000);

		if (Panel_items.activeSelf) {
			initial_itemsValues ();
		}

		if (Panel_Upgrades.activeSelf) {
			initial_UpgradeValues ();
		}
	}

	/// <summary>
	/// Performs the same upgrade as upgrade_boiler on the same tile.
	/// </summary>
	void boiler_update()
	{
		// Each upgrade handler pairs one level key with its price table and its tile. The tile
		// path must match the one initial_UpgradeValues uses for the same key, or labels drift
		// apart.
		Upgrade_btn ("potUpgradeNo_forth", potMachineChargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite1").gameObject);
	}
	
	void upgrade_boiler()
	{
		Upgrade_btn ("potUpgradeNo_forth", potMachineChargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite1").gameObject);
		
	}
	
	void upgrade_drinkmachine1()
	{
		Upgrade_btn ("drinkMachine1UpgradeNo_forth", drinkMachine1Chargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite2").gameObject);
	}
	
	void upgrade_drinkmachine2()
	{
		Upgrade_btn ("drinkMachine2UpgradeNo_forth", drinkMachine2Chargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite3").gameObject);
	}
	
	void upgrade_pizzaMachine()
	{
		Upgrade_btn ("pizzaMachineUpgradeNo_forth", pizzaMachineChargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite4").gameObject);
	}
	
	void upgrade_mainFood1()
	{
		Upgrade_btn ("food1UpgradeNo_forth", food1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite1").gameObject);
		
		
	}
	void upgrade_mainFood2()
	{
		Upgrade_btn ("food2UpgradeNo_forth", food2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite2").gameObject);
		
		
	}
	void upgrade_mainFood3()
	{
		Upgrade_btn ("food3UpgradeNo_forth", food3Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite3").gameObject);
		
		
	}
	
	void upgrade_pizza()
	{
		
		Upgrade_btn ("pizzaUpgradeNo_forth", pizzaCharges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite4").gameObject);
		
	}
	
	void upgrade_pizzaTop1()
	{
		Upgrade_btn ("pizzaTopping1UpgradeNo_forth", pizzaTop1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite1").gameObject);
	}
	
	void upgrade_pizzaTop2()
	{
		Upgrade_btn ("pizzaTopping2UpgradeNo_forth", pizzaTop2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite2").gameObject);
	}
	
	void upgrade_pizzaTop3()
	{
		Upgrade_btn ("pizzaTopping3UpgradeNo_forth", pizzaTop3Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite3").gameObject);
		
	}
	
	void upgrade_mainTop1()
	{
		Upgrade_btn ("mt1UpgradeNo_forth", mainTop1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite4").gameObject);
	}
	
	void upgrade_mainTop2()
	{
		Upgrade_btn ("mt2UpgradeNo_forth", mainTop2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite1").gameObject);
		
		
	}
	void upgrade_mainTop3()
	{
		Upgrade_btn ("mt3UpgradeNo_forth", mainTop3Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite2").gameObject);
		
		
	}
	void upgrade_mainTop4()
	{
		Upgrade_btn ("mt4UpgradeNo_forth", mainTop4Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite3").gameObject);
		
		
	}
	
	void upgrade_rs1()
	{
		Upgrade_btn ("rs1UpgradeNo_forth", rs1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite4").gameObject);
		
	}
	
	void upgrade_rs2()
	{
		Upgrade_btn ("rs2UpgradeNo_forth", rs2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite1").gameObject);
	}
	
	void upgrade_drink1()
	{
		Upgrade_btn ("drink1UpgradeNo_forth", drink1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite2").gameObject);
		
		
	}
	void upgrade_drink2()
	{
		Upgrade_btn ("drink2UpgradeNo_forth", drink2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite3").gameObject);
		
		
	}
	
	
	
	
	
	/// <summary>
	/// Shared upgrade purchase. Levels run 0 to 4, and a key at 4 or above ignores further clicks.
	/// Otherwise the price at the current level is checked against "Total_Cash", deducted and the
	/// level incremented. The tile then shows the next price, a bar fill of (level+1)*0.2, and the
	/// "upgraded" mark at level 4. With too little cash only the no-cash prompt appears.
	/// </summary>
	void Upgrade_btn(string requiredKey, int[] amount_charges, GameObject requiredPanel)
	{
		if (PlayerPrefs.GetInt (requiredKey) < 4) {
			// Example: level 1 on potMachineChargers costs 2500. With 3000 cash the result is 500
			// cash, level 2, price label 6000 and bar 0.6.
			if ((PlayerPrefs.GetInt ("Total_Cash") >= (amount_charges [PlayerPrefs.GetInt (requiredKey)]))) {
				NewSoundController.Static.Play_itemUpgrade ();
				int countcash_decre = PlayerPrefs.GetInt ("Total_Cash");
				//---decrease the amount
				countcash_decre -= amount_charges [PlayerPrefs.GetInt (requiredKey)];
				PlayerPrefs.SetInt ("Total_Cash", countcash_decre);
				total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
				
				int chkstatus = PlayerPrefs.GetInt (requiredKey);
				chkstatus++;
				PlayerPrefs.SetInt (requiredKey, chkstatus);
				// The next price is shown only while another upgrade remains; at level 4 the tag
				// is hidden below instead.
				if (PlayerPrefs.GetInt (requiredKey) < 4) {
					requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amount_charges [PlayerPrefs.GetInt (requiredKey)].ToString ();
				}
				requiredPanel.transform.FindChild ("Progress Bar").gameObject.GetComponent<UISlider> ().value = ((PlayerPrefs.GetInt (requiredKey) + 1) * (0.2f));
				
				//----if user Upgrade more than 5 time(Max) hide the price
				if (PlayerPrefs.GetInt (requiredKey) >= 4) {
					requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
					requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
				}
			
			}
			else{
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Redraws one upgrade tile from its stored level without charging anything. It indexes the
	/// price array directly, so the level must stay within the array bounds (0 to 4 for five-entry
	/// tables). It only hides the price tag at level 4 and never turns it back on.
	/// </summary>
	void chkinitial_value(string requiredKey, int[] amount_charges, GameObject requiredPanel)
	{
					requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amount_charges [PlayerPrefs.GetInt (requiredKey)].ToString ();
				
					// Unset keys read as 0, giving a bar of 0.2 for an item never upgraded.
					requiredPanel.transform.FindChild ("Progress Bar").gameObject.GetComponent<UISlider> ().value = ((PlayerPrefs.GetInt (requiredKey) + 1) * (0.2f));
					
					//----if user Upgrade more than 5 time(Max) hide the price
					if (PlayerPrefs.GetInt (requiredKey) >= 4) {
						requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
						requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
					}
	}
	
	/// <summary>
	/// Button handler that closes the no-cash prompt.
	/// </summary>
	void nocoin_cancelBtn()
	{
		nocoin_prompt.SetActive(false);
	}
	
	/// <summary>
	/// Rebuilds the whole upgrades panel. The first part toggles each tile's "Bar" overlay: active
	/// while the matching machine count or bought flag is missing, hidden once it is present. Every
	/// tile's price and progress are then redrawn from its level key.
	/// </summary>
	void initial_UpgradeValues()
	{
		// One drink machine owned uncovers the Sprite2 tiles on pages 1 and 5; two uncover the
		// Sprite3 tiles as well.
		if (PlayerPrefs.GetInt ("tea_count_forth") >= 1) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite2/Bar").gameObject.SetActive (false);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite2/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite2/Bar").gameObject.SetActive (true);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite2/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("tea_count_forth") >= 2) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite3/Bar").gameObject.SetActive (false);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite3/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite3/Bar").gameObject.SetActive (true);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite3/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("pizza_count_forth") >= 1) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite4/Bar").gameObject.SetActive (false);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite4/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite4/Bar").gameObject.SetActive (true);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite4/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isfood2Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite2/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite2/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isfood3Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite3/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite3/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("ispizzaTop1_Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite1/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite1/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("ispizzaTop2_Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite2/Bar").gameObject.SetActive (false);
			
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite2/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("ispizzaTop3_Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite3/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite3/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTopping1Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite4/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite4/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTopping2Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite1/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite1/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTopping3Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite2/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite2/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTopping4Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite3/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite3/Bar").gameObject.SetActive (true);
		}
		// The candy flags gate the rs1 and rs2 upgrade tiles, the same tiles upgrade_rs1 and
		// upgrade_rs2 act on.
		if (PlayerPrefsX.GetBool ("isCandy1_Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite4/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite4/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isCandy2_Bought_forth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite1/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite1/Bar").gameObject.SetActive (true);
		}



		
		chkinitial_value ("potUpgradeNo_forth", potMachineChargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite1").gameObject);
		chkinitial_value ("potUpgradeNo_forth", potMachineChargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite1").gameObject);
		chkinitial_value ("drinkMachine1UpgradeNo_forth", drinkMachine1Chargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite2").gameObject);
		chkinitial_value ("drinkMachine2UpgradeNo_forth", drinkMachine2Chargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite3").gameObject);
		chkinitial_value ("pizzaMachineUpgradeNo_forth", pizzaMachineChargers, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite4").gameObject);
		chkinitial_value ("food1UpgradeNo_forth", food1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite1").gameObject);
		chkinitial_value ("food2UpgradeNo_forth", food2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite2").gameObject);
		chkinitial_value ("food3UpgradeNo_forth", food3Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite3").gameObject);
		chkinitial_value ("pizzaUpgradeNo_forth", pizzaCharges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite4").gameObject);
		chkinitial_value ("pizzaTopping1UpgradeNo_forth", pizzaTop1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite1").gameObject);
		chkinitial_value ("pizzaTopping2UpgradeNo_forth", pizzaTop2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite2").gameObject);
		chkinitial_value ("pizzaTopping3UpgradeNo_forth", pizzaTop3Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite3").gameObject);
		chkinitial_value ("mt1UpgradeNo_forth", mainTop1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite4").gameObject);
		chkinitial_value ("mt2UpgradeNo_forth", mainTop2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite1").gameObject);
		chkinitial_value ("mt3UpgradeNo_forth", mainTop3Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite2").gameObject);
		chkinitial_value ("mt4UpgradeNo_forth", mainTop4Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite3").gameObject);
		chkinitial_value ("rs1UpgradeNo_forth", rs1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite4").gameObject);
		chkinitial_value ("rs2UpgradeNo_forth", rs2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite1").gameObject);
		chkinitial_value ("drink1UpgradeNo_forth", drink1Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite2").gameObject);
		chkinitial_value ("drink2UpgradeNo_forth", drink2Charges, Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_5/Sprite3").gameObject);
		
	}
	
	/// <summary>
	/// Machine buy handlers. Each passes its owned-count key, price table, tile and cap. The cap
	/// equals the table length in every case here: 3, 2, 3 and 4.
	/// </summary>
	void buy_boiler()
	{
		buy_MachineItems ("potCount_forth", boiler_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy boiler").gameObject, 3);
	}
	
	void buy_drinkMachine()
	{
		buy_MachineItems ("tea_count_forth", drinkMachine_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy drinkMachine").gameObject, 2);
	}
	
	void buy_pizzaMachine()
	{
		buy_MachineItems ("pizza_count_forth", pizzaMachine_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy pizzaMachine").gameObject, 3);
	}
	
	void buy_plate_new()
	{
		buy_MachineItems ("plateCount_forth", plate_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy_plate").gameObject, 4);
	}
	
	/// <summary>
	/// Shared machine purchase. The current owned count picks the price, so each extra copy can
	/// cost more. On success cash drops, the count rises, the badge shows the new count and the
	/// tile swaps its price tag for "upgraded" at the cap. Clicks at or above the cap do nothing.
	/// </summary>
	void buy_MachineItems(string requiredKey, int[] amount_charges, GameObject requiredPanel, int max_limit)
	{
		if (PlayerPrefs.GetInt (requiredKey) < max_limit) {
			// Example: with boiler_buyChargers and one boiler owned, the price is 3500. Buying
			// raises the count to 2 and shows 6000. A third purchase reaches the cap of 3 and
			// hides the price.
			if ((PlayerPrefs.GetInt ("Total_Cash") >= ( amount_charges [PlayerPrefs.GetInt (requiredKey)]))) {
				NewSoundController.Static.Play_itemBuy ();
				
				int countcash_decre = PlayerPrefs.GetInt ("Total_Cash");
				//---decrease the amount
				countcash_decre -= amount_charges [PlayerPrefs.GetInt (requiredKey)];
				PlayerPrefs.SetInt ("Total_Cash", countcash_decre);
				total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
				
				int chkstatus = PlayerPrefs.GetInt (requiredKey);
				chkstatus++;
				PlayerPrefs.SetInt (requiredKey, chkstatus);
				if (PlayerPrefs.GetInt (requiredKey) < max_limit) {
					requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amount_charges [PlayerPrefs.GetInt (requiredKey)].ToString ();
				}
				requiredPanel.transform.FindChild ("Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt (requiredKey).ToString ();
				if (PlayerPrefs.GetInt (requiredKey) >= max_limit) {
					requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
					requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
				}
			} 
			else {
				nocoin_prompt.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// The rs1 item has two prices. Before "isCandy1_Bought_forth" is set, the first purchase costs
	/// 1000. Once set, each purchase costs rs1_buyCharges. Both paths add 9 to the stored count. If
	/// the flag is set but cash is below 250, the second condition fails on the flag and the
	/// no-cash prompt shows.
	/// </summary>
	void buy_rs1()
	{
		if ((PlayerPrefs.GetInt ("Total_Cash") >= (rs1_buyCharges)) && (PlayerPrefsX.GetBool ("isCandy1_Bought_forth"))) {
			NewSoundController.Static.Play_itemBuy ();
			
			int countcash_decre = PlayerPrefs.GetInt ("Total_Cash");
			//---decrease the amount
			countcash_decre -= rs1_buyCharges;
			PlayerPrefs.SetInt ("Total_Cash", countcash_decre);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			
			int chkstatus = PlayerPrefs.GetInt ("isCandy1_count_forth");
			chkstatus += 9;
			PlayerPrefs.SetInt ("isCandy1_count_forth", chkstatus);
			PlayerPrefsX.SetBool ("isCandy1_Bought_forth", true);
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy1_count_forth").ToString ();
		} else if ((PlayerPrefs.GetInt ("Total_Cash") >= (1000)) && (PlayerPrefsX.GetBool ("isCandy1_Bought_forth") == false)) {
			NewSoundController.Static.Play_itemBuy ();
			
			int countcash_decre = PlayerPrefs.GetInt ("Total_Cash");
			//---decrease the amount
			countcash_decre -= 1000;
			PlayerPrefs.SetInt ("Total_Cash", countcash_decre);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			
			int chkstatus = PlayerPrefs.GetInt ("isCandy1_count_forth");
			chkstatus += 9;
			PlayerPrefs.SetInt ("isCandy1_count_forth", chkstatus);
			PlayerPrefsX.SetBool ("isCandy1_Bought_forth", true);
			// After the first purchase the price label switches to the repeat price so the next
			// click matches the shown cost.
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/PriceTag/Price").gameObject.GetComponent<UILabel> ().text = rs1_buyCharges.ToString ();
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy1_count_forth").ToString ();
		}
		else {
			nocoin_prompt.SetActive(true);
		}
	}
	
	/// <summary>
	/// Same two-price scheme as buy_rs1, with a first price of 5000 and repeat price
	/// rs2_buyCharges. Both branches update the count, cash label and badge.
	/// </summary>
	void buy_rs2()
	{
		if ((PlayerPrefs.GetInt ("Total_Cash") >= (rs2_buyCharges)) && (PlayerPrefsX.GetBool ("isCandy2_Bought_forth"))) {
			NewSoundController.Static.Play_itemBuy ();
			
			int countcash_decre = PlayerPrefs.GetInt ("Total_Cash");
			//---decrease the amount
			countcash_decre -= rs2_buyCharges;
			PlayerPrefs.SetInt ("Total_Cash", countcash_decre);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			
			int chkstatus = PlayerPrefs.GetInt ("isCandy2_count_forth");
			chkstatus += 9;
			PlayerPrefs.SetInt ("isCandy2_count_forth", chkstatus);
			PlayerPrefsX.SetBool ("isCandy2_Bought_forth", true);
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy2_count_forth").ToString ();
		} 
		else if ((PlayerPrefs.GetInt ("Total_Cash") >= (5000)) && (PlayerPrefsX.GetBool ("isCandy2_Bought_forth") == false)) {
			NewSoundController.Static.Play_itemBuy ();
			
			PlayerPrefs.SetInt ("isCandy2_count_forth", PlayerPrefs.GetInt ("isCandy2_count_forth") + 1);
			
			
			int countcash_decre = PlayerPrefs.GetInt ("Total_Cash");
			//---decrease the amount
			countcash_decre -= 5000;
			PlayerPrefs.SetInt ("Total_Cash", countcash_decre);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			
			
			int chkstatus = PlayerPrefs.GetInt ("isCandy2_count_forth");
			chkstatus += 9;
			PlayerPrefs.SetInt ("isCandy2_count_forth", chkstatus);
			PlayerPrefsX.SetBool ("isCandy2_Bought_forth", true);
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/PriceTag/Price").gameObject.GetComponent<UILabel> ().text = rs2_buyCharges.ToString ();
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy2_count_forth").ToString ();
		} 
		else {
			
			nocoin_prompt.SetActive(true);
		}
	}
	
	/// <summary>
	/// One-time purchase handlers. Each passes a bought-flag key, a single price and its tile to
	/// buy_Toppings.
	/// </summary>
	void buy_food2()
	{
		buy_Toppings ("isfood2Bought_forth", food2_buyCharges, Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy food2").gameObject);
	}
	
	void buy_food3()
	{
		buy_Toppings ("isfood3Bought_forth", food3_buyCharges, Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy food3").gameObject);
	}
	
	
	void buy_pizzaTop1()
	{
		buy_Toppings ("ispizzaTop1_Bought_forth", pizzaTop_buyCharges [0], Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy pizzaTop1").gameObject);
		
		
	}
	
	void buy_pizzaTop2()
	{
		buy_Toppings ("ispizzaTop2_Bought_forth", pizzaTop_buyCharges [1], Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy pizzaTop2").gameObject);
	}
	
	void buy_pizzaTop3()
	{
		buy_Toppings ("ispizzaTop3_Bought_forth", pizzaTop_buyCharges [2], Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy pizzaTop3").gameObject);
		
		
	}
	
	void buy_mainTop1()
	{
		buy_Toppings ("isTopping1Bought_forth", mainTop_buyCharges [0], Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy mt1").gameObject);
	}
	
	void buy_mainTop2()
	{
		buy_Toppings ("isTopping2Bought_forth", mainTop_buyCharges [1], Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy mt2").gameObject);
		
	}
	
	void buy_mainTop3()
	{
		buy_Toppings ("isTopping3Bought_forth", mainTop_buyCharges [2], Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy mt3").gameObject);
		
	}
	
	void buy_mainTop4()
	{
		buy_Toppings ("isTopping4Bought_forth", mainTop_buyCharges [3], Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy mt4").gameObject);
		
	}
	
	
	
	/// <summary>
	/// Shared one-time purchase. When cash covers the price, it deducts the price, sets the bought
	/// flag and switches the tile to its bought look: price tag hidden, "upgraded" and "Bar" shown.
	/// On this items panel an active "Bar" marks ownership, the opposite of the upgrades panel,
	/// where the bar covers items not yet owned.
	/// </summary>
	void buy_Toppings(string requiredKey, int amountcharges, GameObject requiredPanel)
	{
		if ((PlayerPrefs.GetInt ("Total_Cash") >= (amountcharges))) {
			NewSoundController.Static.Play_itemBuy ();
			
			
			int countcash_decre = PlayerPrefs.GetInt ("Total_Cash");
			//---decrease the amount
			countcash_decre -= amountcharges;
			PlayerPrefs.SetInt ("Total_Cash", countcash_decre);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			
			PlayerPrefsX.SetBool (requiredKey, true);
			
			requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
			requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
			requiredPanel.transform.FindChild ("Bar").gameObject.SetActive (true);
			
		} 
		else {
			nocoin_prompt.SetActive(true);
		}
	}
	
	/// <summary>
	/// Redraws one one-time tile from its bought flag. A bought tile hides its price and shows
	/// "Bar" and "upgraded"; an unbought tile writes the price and hides "Bar".
	/// </summary>
	void ChkToping_initial(string requiredKey, int amountcharges, GameObject requiredPanel)
	{
		if (PlayerPrefsX.GetBool (requiredKey) == true) {
			requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
			requiredPanel.transform.FindChild ("Bar").gameObject.SetActive (true);
			requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
		} else {
			requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amountcharges.ToString ();
			requiredPanel.transform.FindChild ("Bar").gameObject.SetActive (false);
		}
	}
	
	/// <summary>
	/// Redraws a machine tile from its owned count. The price is read only below the cap, which
	/// keeps the index inside the table. The badge always shows the count, and at the cap the tile
	/// shows "upgraded" instead of a price.
	/// </summary>
	void ChkMachine_initial(string requiredKey, int[] amount_charges, GameObject requiredPanel, int max_limit)
	{
		if (PlayerPrefs.GetInt (requiredKey) < max_limit) 
		{
			requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amount_charges [PlayerPrefs.GetInt (requiredKey)].ToString ();
		}
		requiredPanel.transform.FindChild ("Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt (requiredKey).ToString ();
		if (PlayerPrefs.GetInt (requiredKey) >= max_limit) {
			requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
			requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
		}
	}
	
	
	/// <summary>
	/// Rebuilds the whole items panel from saved state: machine tiles, then one-time tiles, then
	/// the two rs tiles. For the rs tiles the price label depends on whether the first purchase was
	/// made, matching the prices buy_rs1 and buy_rs2 charge.
	/// </summary>
	void initial_itemsValues()
	{
		ChkMachine_initial ("potCount_forth", boiler_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy boiler").gameObject, 3);
		ChkMachine_initial ("tea_count_forth", drinkMachine_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy drinkMachine").gameObject, 2);
		ChkMachine_initial ("pizza_count_forth", pizzaMachine_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy pizzaMachine").gameObject, 3);
		ChkMachine_initial ("plateCount_forth", plate_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy_plate").gameObject, 4);
		
		
		
		ChkToping_initial ("isfood2Bought_forth", food2_buyCharges, Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy food2").gameObject);
		ChkToping_initial ("isfood3Bought_forth", food3_buyCharges, Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy food3").gameObject);
		ChkToping_initial ("ispizzaTop1_Bought_forth", pizzaTop_buyCharges [0], Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy pizzaTop1").gameObject);
		ChkToping_initial ("ispizzaTop2_Bought_forth", pizzaTop_buyCharges [1], Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy pizzaTop2").gameObject);
		ChkToping_initial ("ispizzaTop3_Bought_forth", pizzaTop_buyCharges [2], Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy pizzaTop3").gameObject);
		ChkToping_initial ("isTopping1Bought_forth", mainTop_buyCharges [0], Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy mt1").gameObject);
		ChkToping_initial ("isTopping2Bought_forth", mainTop_buyCharges [1], Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy mt2").gameObject);
		ChkToping_initial ("isTopping3Bought_forth", mainTop_buyCharges [2], Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy mt3").gameObject);
		ChkToping_initial ("isTopping4Bought_forth", mainTop_buyCharges [3], Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy mt4").gameObject);
		
		
		Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text =PlayerPrefs.GetInt ("isCandy2_count_forth").ToString ();
		if(PlayerPrefsX.GetBool ("isCandy2_Bought_forth") == false)
		{
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/PriceTag/Price").gameObject.GetComponent<UILabel> ().text = "5000";
		}
		else
		{
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/PriceTag/Price").gameObject.GetComponent<UILabel> ().text = rs2_buyCharges.ToString ();
		}
		Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text =PlayerPrefs.GetInt ("isCandy1_count_forth").ToString ();
		if(PlayerPrefsX.GetBool ("isCandy1_Bought_forth") == false)
		{
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/PriceTag/Price").gameObject.GetComponent<UILabel> ().text = "1000";
		}
		else
		{
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/PriceTag/Price").gameObject.GetComponent<UILabel> ().text = rs1_buyCharges.ToString ();
		}
		
	}
	
	/// <summary>
	/// Button handler that plays the click sound and returns to the same scene as the Escape key.
	/// </summary>
	void backbtn()
	{
		NewSoundController.Static.Play_btnclick ();
		Application.LoadLevel ("levelScreen_forth");
	}
	
	/// <summary>
	/// Hides all four pack prompts and the shared "prompt_trans" backdrop, whichever one was open.
	/// </summary>
	public void newclosePrompt()
	{
		NewSoundController.Static.Play_btnclick ();
		comboPrompts.transform.FindChild("pack1").gameObject.SetActive(false);
		comboPrompts.transform.FindChild("pack2").gameObject.SetActive(false);
		comboPrompts.transform.FindChild("pack3").gameObject.SetActive(false);
		comboPrompts.transform.FindChild("pack4").gameObject.SetActive(false);
		comboPrompts.transform.FindChild ("prompt_trans").gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Opens the prompt whose child name under comboPrompts equals the clicked object's name, plus
	/// the backdrop. The button objects must therefore be named "pack1" to "pack4" for
	/// newclosePrompt to close them.
	/// </summary>
	public void showPack_prompts(GameObject g)
	{
		NewSoundController.Static.Play_popUpin();
		comboPrompts.transform.FindChild(g.name).gameObject.SetActive(true);
		comboPrompts.transform.FindChild ("prompt_trans").gameObject.SetActive (true);
	}
}
