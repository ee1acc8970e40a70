using UnityEngine;
using System.Collections;

/// <summary>
/// Runs one level of the second mode, as loadLevels_saladBar does for the salad bar: it sets the
/// level up, counts the time down and decides the end. With the target reached the next level
/// opens and the stars lit on the cash bar are kept.
/// </summary>
public class loadLevels_forth : MonoBehaviour {

	public static bool isLevelComplete = false;
	public static bool isStoreOpenInGamePlay = false;
	private GameObject mint, sec, BarFill;
	private int tym_mint, tym_sec;

	void Start()
	{
		isLevelComplete = false;
		isStoreOpenInGamePlay = false;
		manager.isTimeOut = false;
		BarFill = GameObject.Find("BarFill");
		mint = GameObject.Find("mint");
		sec = GameObject.Find("sec");

		GameObject.Find("levelLoader").GetComponent<DataEntry_forth>().dataEntry();

		GameObject.Find("remaingCustomer").GetComponent<UILabel>().text = manager.totalCustomers.ToString();
		onCashClick_forth.currentCashAmount = 0;
		GameObject.Find("current_cash").GetComponent<UILabel>().text = onCashClick_forth.currentCashAmount.ToString();

		tym_mint = manager.levelTimeMint;
		tym_sec = manager.levelTimeSec;
		mint.GetComponent<UILabel>().text = "0"+manager.levelTimeMint.ToString();
		sec.GetComponent<UILabel>().text = manager.levelTimeSec.ToString();
		StartCoroutine("timer");
	}

	void Update()
	{
		// The level ends at time out, or when every customer is done, once no coin is left to
		// collect.
		if(manager.isTimeOut || customer_generator_forth.allCustomersDone)
		{
			if(GameObject.FindGameObjectsWithTag("cash").Length == 0)
			{
				StopCoroutine("timer");
				isLevelComplete = true;
				manager.isTimeOut = false;
				customer_generator_forth.allCustomersDone = false;
				if(onCashClick_forth.currentCashAmount >= manager.levelTarget)
				{
					levelComplete();
				}
			}
		}
	}

	void levelComplete()
	{
		if(level_forth.selected_level < 60)
		{
			levelstardata_forth.Level_no_array_forth = PlayerPrefsX.GetIntArray("Level_no_array_forth");
			levelstardata_forth.Level_no_array_forth[level_forth.selected_level] = 1;
			PlayerPrefsX.SetIntArray("Level_no_array_forth", levelstardata_forth.Level_no_array_forth);
		}

		// The stars lit on the bar for this level's band, as onCashClick_forth lights them.
		string band = "star3";
		if(level_forth.selected_level <= 5)
			band = "star1";
		else if(level_forth.selected_level <= 35)
			band = "star2";
		int stars = 0;
		for(int i = 1; i <= 3; i++)
		{
			if(BarFill.transform.FindChild(band+"/str"+i+"/str"+i).gameObject.activeSelf)
				stars++;
		}
		levelstardata_forth.Level_star_array_forth = PlayerPrefsX.GetIntArray("Level_star_array_forth");
		if(level_forth.selected_level <= 60 && stars > levelstardata_forth.Level_star_array_forth[level_forth.selected_level-1])
		{
			levelstardata_forth.Level_star_array_forth[level_forth.selected_level-1] = stars;
			PlayerPrefsX.SetIntArray("Level_star_array_forth", levelstardata_forth.Level_star_array_forth);
		}
	}

	/// <summary>
	/// Counts the clock down by one second per call, restarting itself, as the salad bar's timer.
	/// </summary>
	IEnumerator timer()
	{
		yield return new WaitForSeconds(1f);
		if(tym_sec>0)
		{
			if(!isStoreOpenInGamePlay)
			{
				tym_sec--;
			}
			if(tym_sec >= 10)
			{
				sec.GetComponent<UILabel>().text = tym_sec.ToString();
			}else
			{
				sec.GetComponent<UILabel>().text = "0"+tym_sec.ToString();
			}
			StartCoroutine("timer");
		}
		else if(tym_sec==0)
		{
			tym_sec = 60;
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
		if(tym_mint==-1)
		{
			mint.GetComponent<UILabel>().text = "00";
			sec.GetComponent<UILabel>().text = "00";
			manager.isTimeOut = true;
			StopCoroutine("timer");
		}
	}
}
