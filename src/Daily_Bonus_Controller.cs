/*
 * Runs a daily reward cycle kept in PlayerPrefs: a day counter under DayNo, a per-slot status
 * array under DayStatus (0 not active, 1 claimable, 2 claimed) and the last claim time under
 * CurDate3. Start loads or seeds these and, after the first launch, calls CheckBonus, which opens
 * the popup once the stored date is at least one calendar day old and paints each slot from the
 * status array. DailyBonus handles a tapped slot by picking the coin amount and marking it
 * claimed. It then calls Clicked_Bonus_Button_Ok, which advances the counter, unlocks the next
 * slot, pays the coins and restamps the date.
 */
using UnityEngine;
using System;

public class Daily_Bonus_Controller : MonoBehaviour
{
	/// <summary>
	/// Time of the last claim, or of the first launch; CheckBonus compares only its calendar date.
	/// </summary>
	private DateTime   installationDate ;
	private DateTime   currentDate ;
	public GameObject  dailyBonus;
	public GameObject homeCoinLbl;
	/// <summary>
	/// Set by DailyBonus just before Clicked_Bonus_Button_Ok adds it to Total_Cash; it stays 0
	/// until a slot is claimed in this session.
	/// </summary>
	private int bonusCoin;
	private GameObject daily_bonus_claim;
	
	/// <summary>
	/// One-based position in the cycle; the stored DayNo is always saved back as 1 to 6, because
	/// Clicked_Bonus_Button_Ok resets a 7 to 1.
	/// </summary>
	private int DateNo=1;
	/// <summary>
	/// One entry per day slot under prompt/Page_1, with day one claimable; its length also bounds
	/// DateNo in Clicked_Bonus_Button_Ok.
	/// </summary>
	private int[] DayStatus = {1,0,0,0,0,0};
	
	// Day status
	public UnityEngine.Sprite ActiveClaim;
	/// <summary>
	/// Used only for status 0; ActiveClaim is shown for both claimable and claimed slots.
	/// </summary>
	public UnityEngine.Sprite NotActiveClaim;


	void Start ()
	{

	
		
		// Seed day 1 on the first run; both branches end with DateNo read back from storage.
		if(!PlayerPrefs.HasKey("DayNo")){
			PlayerPrefs.SetInt("DayNo",1);
			DateNo = PlayerPrefs.GetInt("DayNo");
		}else{
			DateNo = PlayerPrefs.GetInt("DayNo");
		}


		// A fresh install saves the default array; otherwise the saved array replaces it, so its
		// length comes from storage.
		if(!PlayerPrefs.HasKey("DayStatus")){
			PlayerPrefsX.SetIntArray("DayStatus",DayStatus);
		}else{
			DayStatus = PlayerPrefsX.GetIntArray("DayStatus");
		}


		// The popup starts hidden, and only CheckBonus shows it again.
		NGUITools.SetActive(dailyBonus,false);
        
		// With no saved date this is the first launch: store the current time as its
		// DateTime.ToBinary value in string form and offer no bonus. Later launches parse that
		// value back and let CheckBonus decide.
		if(!PlayerPrefs.HasKey("CurDate3")){
			installationDate =  DateTime.Now;
			PlayerPrefs.SetString("CurDate3",installationDate.ToBinary().ToString());
			NGUITools.SetActive(dailyBonus,false);
		}else{
			long temp_Installation = Convert.ToInt64(PlayerPrefs.GetString("CurDate3"));
			installationDate = DateTime.FromBinary(temp_Installation);
			CheckBonus();
		}
		
	}
	 
	
	/// <summary>
	/// Works on calendar dates, not elapsed hours: a claim at 23:50 and a launch at 00:10 the next
	/// day give a span of one day. Exactly one day keeps the cycle going, two or more restart it at
	/// day 1, and zero or negative days show nothing.
	/// </summary>
	void CheckBonus()
	{

		currentDate = System.DateTime.Now.Date;
		TimeSpan span = currentDate.Subtract(installationDate.Date);
		string T_Days = span.Days.ToString();
		// One day since the last stamp: show the popup with the saved statuses unchanged.
		if(Convert.ToInt16(T_Days) >=1 && Convert.ToInt16(T_Days) <2)	
		{
			NGUITools.SetActive(dailyBonus,true);
			NewSoundController.Static.Play_popUpin();
			for(int i=0; i<DayStatus.Length ; i++)
			{
				if(DayStatus[i] == 0) // not active
				{
					// Slot i is child i of prompt/Page_1, its child 1 is the button whose sprite
					// and tag encode the status, and that button's child 0 holds the label.
					// DailyBonus later reads the tag set here.
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetComponent<UI2DSprite>().sprite2D = NotActiveClaim;
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).tag="Deactivate";
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetChild(0).GetComponent<UILabel>().text = string.Empty;
				}
				else if(DayStatus[i] == 1) // claim
				{
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetComponent<UI2DSprite>().sprite2D = ActiveClaim;
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).tag="Claim";
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetChild(0).GetComponent<UILabel>().text = "Claim";
				}				
				else if(DayStatus[i] == 2) // Claimed
				{
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetComponent<UI2DSprite>().sprite2D = ActiveClaim;
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).tag="Claimed";
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetChild(0).GetComponent<UILabel>().text = "Claimed";
				}
			}
		}
		else if(Convert.ToInt16(T_Days) >= 2)
		{
			// Two or more days missed: restart at day 1 with only the first slot claimable, save,
			// then show the popup as in the one-day case.
			DateNo = 1;
			PlayerPrefs.SetInt("DayNo",DateNo);


		
		for(int i=0; i<DayStatus.Length ; i++)
		{
			if(i==0)
			{
				DayStatus[i] = 1;
			}
			else{
				DayStatus[i] = 0;
			}
			PlayerPrefsX.SetIntArray("DayStatus",DayStatus);
		}
		
	NGUITools.SetActive(dailyBonus,true);
	NewSoundController.Static.Play_popUpin();		
	for(int i=0; i<DayStatus.Length ; i++)
		{
			if(DayStatus[i] == 0) // not active
			{
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetComponent<UI2DSprite>().sprite2D = NotActiveClaim;
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).tag="Deactivate";
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetChild(0).GetComponent<UILabel>().text = string.Empty;
			}
			else if(DayStatus[i] == 1) // claim
			{
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetComponent<UI2DSprite>().sprite2D = ActiveClaim;
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).tag="Claim";
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetChild(0).GetComponent<UILabel>().text = "Claim";
			}				
			else if(DayStatus[i] == 2) // Claimed
			{
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetComponent<UI2DSprite>().sprite2D = ActiveClaim;
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).tag="Claimed";
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetChild(0).GetComponent<UILabel>().text = "Claimed";
			}
		}
		}
		
	}
	
	/// <summary>
	/// Advances the cycle after a claim. Example: DayNo 3 becomes 4 and DayStatus[3] becomes 1;
	/// from DayNo 6 it becomes 7, the unlock is skipped by the length check, and the cycle resets
	/// to day 1 with only slot 0 claimable.
	/// </summary>
	public void Clicked_Bonus_Button_Ok()//On prompt clicked
	{
		// Daily Bonus
		NewSoundController.Static.Play_btnclick();
		
		DateNo = PlayerPrefs.GetInt("DayNo");
		
		if(DateNo  <= DayStatus.Length)
		{
			DateNo++;
		}
		PlayerPrefs.SetInt("DayNo",DateNo);
		
		if(DateNo  <= DayStatus.Length)
		{
			DayStatus[DateNo-1] = 1;
		}
		PlayerPrefsX.SetIntArray("DayStatus",DayStatus);
		
		
		
		// 7 means the last slot was just claimed, so the cycle wraps around.
		if(DateNo >= 7)
		{
			DateNo = 1;
			PlayerPrefs.SetInt("DayNo",DateNo);

			for(int i=0; i<DayStatus.Length ; i++)
			{
				if(i==0)
				{
					DayStatus[i] = 1;
				}
				else{
					DayStatus[i] = 0;
				}
				PlayerPrefsX.SetIntArray("DayStatus",DayStatus);
			}
		}
		
		
		
		
		// Coins go straight to the Total_Cash key and the home label. The date is restamped last,
		// so the popup needs another calendar day before it opens again.
		PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash")+bonusCoin);
		homeCoinLbl.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
		
		installationDate = System.DateTime.Now;
		PlayerPrefs.SetString("CurDate3",installationDate.ToBinary().ToString());
		
	}
	
	
	
	/// <summary>
	/// Closes the popup without claiming or restamping the date, so the same check repeats on the
	/// next launch.
	/// </summary>
	public void dailyBonusCrossBtn()
	{
		NewSoundController.Static.Play_btnclick();
		NGUITools.SetActive(dailyBonus,false);
	}
		
	/// <summary>
	/// Handles a tapped slot. The text after the object's first underscore must parse as an
	/// integer, so a name ending in _3 gives dayIndex 3 and slot index 2. The tag written by
	/// CheckBonus decides whether anything happens.
	/// </summary>
	void DailyBonus(GameObject Day)
	{
		
		string dayName = Day.name;
		
		string[] nameParts = dayName.Split(new string[]{"_"},System.StringSplitOptions.None);
		int dayIndex = Convert.ToInt32(nameParts[1]);		
		

		if(Day.tag == "Deactivate" || Day.tag == "Claimed")//NotActiveClaim
		{

			return;
		}
		if(Day.tag == "Claim")
		{
			// The amount follows DateNo, the cycle position, not the tapped slot's index: DateNo 4
			// pays 3500. Values outside 0 to 6 leave bonusCoin as it was.
			switch(DateNo){
				case 0:
						bonusCoin =0;
						break;
				case 1:
						bonusCoin =500;
						break;
				case 2:
						bonusCoin =1300;
						break;
				case 3:
						bonusCoin =2200;
						break;
				case 4:
						bonusCoin =3500;
						break;
				case 5:
						bonusCoin =5000;
						break;
				case 6:
						bonusCoin =10000;
						break;
			};
			// Save the slot as claimed before Clicked_Bonus_Button_Ok, which pays bonusCoin and
			// unlocks the next slot.
			DayStatus[dayIndex-1] = 2;
			PlayerPrefsX.SetIntArray("DayStatus",DayStatus);

			
			Day.transform.GetChild(0).GetComponent<UILabel>().text = "Claimed";
			Day.tag = "Claimed";
			Clicked_Bonus_Button_Ok();
		}	
	}	
}
