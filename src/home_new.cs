using UnityEngine;

public class home_new : MonoBehaviour 
{
	public static System.DateTime installation_date;
	public static System.DateTime day_pass;
	public static System.DateTime current_date;
	
	public static string caldays1;
	public static string caldays2;

	private LeaderboardScript_New LSN;

	void Awake()
	{
		LSN = GameObject.Find ("Engine").GetComponent<LeaderboardScript_New>();
		// Midnight is used for the first stored value, while later updates store the full time.
		// Both are compared by date only.
		installation_date = System.DateTime.Now.Date;

		//storing the user last login date
		if (!PlayerPrefs.HasKey ("installation_date"))
		{
			// This key holds the last login date despite its name.
			PlayerPrefs.SetString ("installation_date", installation_date.ToBinary().ToString());
		}
		
		//storing the user initial playing date
		if (!PlayerPrefs.HasKey ("GameInstalled_date"))
		{
			// The install date is written once and never updated.
			PlayerPrefs.SetString ("GameInstalled_date", installation_date.ToBinary().ToString());
		}

		//getting the user last login date to "day_pass" variable
		long temp=System.Convert.ToInt64 (PlayerPrefs.GetString ("installation_date"));
		// On the first launch both stored dates equal today, so the difference is 0 and nothing
		// changes.
		day_pass=System.DateTime.FromBinary(temp);
		current_date=System.DateTime.Now.Date;
		System.TimeSpan difference= current_date.Subtract(day_pass.Date);
		caldays1=difference.Days.ToString ();

		//Comparing the current date with last login date
		if(System.Convert.ToInt16(caldays1)==1)
		{
			// Exactly one day since the last login extends the streak. Launches on the same day
			// leave the stamp and the count unchanged.
			installation_date = System.DateTime.Now;
			PlayerPrefs.SetString ("installation_date", installation_date.ToBinary().ToString());

			PlayerPrefs.SetInt("rowDayCount", PlayerPrefs.GetInt("rowDayCount")+1);
			// Every 10 consecutive days add 1 to the achievement and reset the count, but only
			// while isTestingId is true. Otherwise the count keeps rising.
			if(PlayerPrefs.GetInt("rowDayCount")>=10 && PlayerPrefsX.GetBool("isTestingId"))
			{
				PlayerPrefs.SetInt ("rowDayCount", 0);
				LSN.incrementAchievement("YOUR_ACHIEVEMENT_ID", 1);
			}
		}
		else if(System.Convert.ToInt16(caldays1)>=2)
		{
			// A gap of two or more days resets the streak to zero.
			installation_date = System.DateTime.Now;
			PlayerPrefs.SetString ("installation_date", installation_date.ToBinary().ToString());
			PlayerPrefs.SetInt("rowDayCount", 0);
		}
		///****************To check whether the user played the game for 30 days from the day of installating**********************
		
		//To get the installation date of the game to "day_pass" variable
		long temp1=System.Convert.ToInt64(PlayerPrefs.GetString ("GameInstalled_date"));
		day_pass=System.DateTime.FromBinary(temp1);
		current_date=System.DateTime.Now.Date;
		System.TimeSpan difference1= current_date.Subtract(day_pass.Date);
		caldays2=difference1.Days.ToString ();
		
		//to check whether the current date is greater than 30 days of installating the game
		if(System.Convert.ToInt16 (caldays2)>=30 && PlayerPrefsX.GetBool("isTestingId"))
		{
			// This is reported on every launch from day 30 after install onward.
			LSN.reportAchievement ("achievement_celebration_time.");
		}
		
		
		//temporary, because all days are same 100
		if(System.Convert.ToInt16(caldays2)>=100)
		{
			// From day 100 after install, gameDayCount is pinned at 100.
			PlayerPrefs.SetInt("gameDayCount", 100);
		}
		
		//*********************************************************************
		AdsManager.bannerShowAds ();
	}
}
