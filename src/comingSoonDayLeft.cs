/*
 * Shows a coming-soon popup with a days-left counter kept in PlayerPrefs. Start sets the counter
 * to 20 on first run, then lowers it by the whole calendar days since the saved date and saves the
 * current time. mode4_btn shows the popup and reveals its parts one after another, and
 * comingExitBtn plays the exit animation and then hides everything.
 */
using UnityEngine;
using System.Collections;

public class comingSoonDayLeft : MonoBehaviour 
{
	
	System.DateTime updateDate;
	System.DateTime currentDate;
	public GameObject comingSoonPrompt;

	void Start () 
	{
		comingSoonPrompt.SetActive(false);

		if(!PlayerPrefs.HasKey("DayRemainig1"))
		{
			PlayerPrefs.SetInt ("DayRemainig1", 20);
		}

		//****************To check whether the user is playing for one more days **********************
		if(!PlayerPrefs.HasKey("UpdateDate2"))
		{
			updateDate=System.DateTime.Now;
			PlayerPrefs.SetString("UpdateDate2", updateDate.ToBinary().ToString());
		}
		else
		{
			long temp=System.Convert.ToInt64(PlayerPrefs.GetString("UpdateDate2"));
			updateDate=System.DateTime.FromBinary(temp);
			currentDate=System.DateTime.Now.Date;
			// Only the date parts are compared, so time of day does not matter: saved Monday 23:00
			// and opened Thursday 01:00 gives 3 days, and the counter drops from 20 to 17.
			System.TimeSpan difference=currentDate.Subtract(updateDate.Date);
			string noDays=difference.Days.ToString ();
			if(System.Convert.ToInt16(noDays)>= 1)
			{
				//decrementing the number of days left by the days passed
				PlayerPrefs.SetInt ("DayRemainig1", PlayerPrefs.GetInt ("DayRemainig1") - System.Convert.ToInt16(noDays));
				updateDate=System.DateTime.Now;
				PlayerPrefs.SetString("UpdateDate2", updateDate.ToBinary().ToString());
			}	
		}
	}

	void mode4_btn()
	{
		comingSoonPrompt.SetActive(false);
		// Turning the prompt off before turning it on means every press re-enables it, even when
		// it was already showing.
		comingSoonPrompt.SetActive(true);
		StartCoroutine ("comingAnim");
	}

	IEnumerator comingAnim()
	{
		yield return new WaitForSeconds(0.4f);
		comingSoonPrompt.transform.FindChild ("comingsoon/salad").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		comingSoonPrompt.transform.FindChild ("comingsoon/bar").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		comingSoonPrompt.transform.FindChild ("comingsoon/dayLeft").gameObject.SetActive(true);
		comingSoonPrompt.transform.FindChild ("comingsoon/dayLeft").GetComponent<UILabel>().text = PlayerPrefs.GetInt ("DayRemainig1").ToString()+" DAYS LEFT";

		StopCoroutine ("comingAnim");
	}

	void comingExitBtn()
	{
		comingSoonPrompt.transform.FindChild ("comingsoon").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine ("comingexit");
	}

	IEnumerator comingexit()
	{
		yield return new WaitForSeconds(0.3f);
		// The children are hidden again so the next comingAnim run reveals them in sequence from
		// the start.
		comingSoonPrompt.transform.FindChild ("comingsoon/salad").gameObject.SetActive(false);
		comingSoonPrompt.transform.FindChild ("comingsoon/bar").gameObject.SetActive(false);
		comingSoonPrompt.transform.FindChild ("comingsoon/dayLeft").gameObject.SetActive(false);
		comingSoonPrompt.SetActive(false);
		StopCoroutine ("comingexit");
	}
}
