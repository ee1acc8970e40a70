using UnityEngine;
using System.Collections;

/// <summary>
/// Runs one level of the second mode, as loadLevels_saladBar does for the salad bar: it sets the
/// level up, counts the time down and ends the level.
/// </summary>
public class loadLevels_forth : MonoBehaviour {

	public static bool isLevelComplete = false;
	public static bool isStoreOpenInGamePlay = false;
	private GameObject mint, sec;
	private int tym_mint, tym_sec;

	void Start()
	{
		isLevelComplete = false;
		isStoreOpenInGamePlay = false;
		manager.isTimeOut = false;
		GameObject BarFill = GameObject.Find("BarFill");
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

		manager.totalCash = PlayerPrefs.GetInt("Total_Cash");
		GameObject.Find("total_cash").GetComponent<UILabel>().text = manager.totalCash.ToString();

		// The target star marker on the cash bar by level band, as on the salad bar.
		if(level_forth.selected_level<=5){
			BarFill.transform.FindChild("star1").gameObject.SetActive(true);
		}else if(level_forth.selected_level>5 && level_forth.selected_level<=35){
			BarFill.transform.FindChild("star1").gameObject.SetActive(false);
			BarFill.transform.FindChild("star2").gameObject.SetActive(true);
		}else if(level_forth.selected_level>35){
			BarFill.transform.FindChild("star1").gameObject.SetActive(false);
			BarFill.transform.FindChild("star3").gameObject.SetActive(true);
		}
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
			}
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
