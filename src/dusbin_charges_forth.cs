/*
 * Charges a fee each time a dish is binned, then refreshes the level's cash bar and star markers.
 * Update polls the shared manager.isDustbinAnim flag, clears it, updates PlayerPrefs counters,
 * reads the fee from the charge object's text and starts charge_anim. charge_anim deducts the fee
 * from the stored total and from the level's current cash, but only when the level cash covers it,
 * and then calls fillBarFunction, which sets the bar and hands off to star_active. OnEnable must
 * have found the scene objects before a binning is handled.
 */
using System;
using System.Collections;
using UnityEngine;

public class dusbin_charges_forth : MonoBehaviour
{
	private GameObject barFill;

	private GameObject charge;

	private int charger_amount;

	private IEnumerator charge_anim()
	{
		// Each binning keeps its own fee: a dish binned while this one waits overwrites the field.
		int charger_amount = this.charger_amount;
		yield return new WaitForSeconds(0f);
		// The check uses the level's current cash. With 40 current cash and a fee of 50, nothing
		// is deducted and only the bar is refreshed, though Update has already added the 50 to
		// dustbin_charges.
		if (onCashClick_saladBar.currentCashAmount >= charger_amount)
		{
			charge.SetActive(true);
			yield return new WaitForSeconds(0.6f);
			charge.SetActive(false);
			// Reloads the saved total first so the subtraction starts from the stored value, then
			// writes the result straight back.
			manager.totalCash = PlayerPrefs.GetInt("Total_Cash");
			manager.totalCash -= charger_amount;
			PlayerPrefs.SetInt("Total_Cash", manager.totalCash);
			// Counts down one unit at a time, which nets the same as subtracting the fee. The loop
			// runs within one frame, so only the final label value is drawn. A fee of 0 skips it.
			for (int i = charger_amount; i > 0; i--)
			{
				onCashClick_saladBar.currentCashAmount--;
				current_cash.GetComponent<UILabel>().text = onCashClick_saladBar.currentCashAmount.ToString();
			}
		}
		// Runs whether or not the fee was charged.
		fillBarFunction();
		// Ends this run only; stopping by name would also end a later binning's charge.
		yield break;
	}

	private void fillBarFunction()
	{
		// Both values are cast to float so the ratio is not truncated by integer division. For
		// example, 300 cash with a 1000 maximum gives 0.3.
		barFill_value = (float)onCashClick_saladBar.currentCashAmount / (float)manager.levelMaximumMoney;
		barFill.GetComponent<UI2DSprite>().fillAmount = barFill_value;
		star_active();
	}

	private void OnEnable()
	{
		// Looked up by name on every enable. A missing object leaves its field null.
		barFill = GameObject.Find("BarFill");
		current_cash = GameObject.Find("current_cash");
		charge = transform.FindChild("charge").gameObject;
		total_Cash = GameObject.Find("total_cash");
		// Starts hidden; charge_anim shows it for 0.6 s while a fee is taken.
		charge.SetActive(false);
	}

	/// <summary>
	/// Picks thresholds by level band: up to 5 uses 0.5/0.7/0.9, above 5 up to 35 uses 0.6/0.7/0.9,
	/// and above 35 uses 0.7/0.8/0.95. Each reached threshold lights its star. The yellow and green
	/// bars are capped at their threshold once it is reached and otherwise follow the fill. At
	/// level 10 with fill 0.65, star one is on with yellow at 0.6, star two is off with green at
	/// 0.65, and star three is off.
	/// </summary>
	private void star_active()
	{
		if (level_saladBar.selected_level <= 5)
		{
			// Every test reads the main bar's fill, so capping the coloured bars never changes a
			// later test.
			if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.5f)
			{
				barFill.transform.FindChild("star1/str1/str1").gameObject.SetActive(true);
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.5f;
			}
			else
			{
				barFill.transform.FindChild("star1/str1/str1").gameObject.SetActive(false);
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
			{
				barFill.transform.FindChild("star1/str2/str2").gameObject.SetActive(true);
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.7f;
			}
			else
			{
				barFill.transform.FindChild("star1/str2/str2").gameObject.SetActive(false);
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.9f)
			{
				barFill.transform.FindChild("star1/str3/str3").gameObject.SetActive(true);
				return;
			}
			barFill.transform.FindChild("star1/str3/str3").gameObject.SetActive(false);
			return;
		}
		if (level_saladBar.selected_level > 5 && level_saladBar.selected_level <= 35)
		{
			if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.6f)
			{
				barFill.transform.FindChild("star2/str1/str1").gameObject.SetActive(true);
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.6f;
			}
			else
			{
				barFill.transform.FindChild("star2/str1/str1").gameObject.SetActive(false);
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
			{
				barFill.transform.FindChild("star2/str2/str2").gameObject.SetActive(true);
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.7f;
			}
			else
			{
				barFill.transform.FindChild("star2/str2/str2").gameObject.SetActive(false);
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.9f)
			{
				barFill.transform.FindChild("star2/str3/str3").gameObject.SetActive(true);
				return;
			}
			barFill.transform.FindChild("star2/str3/str3").gameObject.SetActive(false);
			return;
		}
		if (level_saladBar.selected_level > 35)
		{
			if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
			{
				barFill.transform.FindChild("star3/str1/str1").gameObject.SetActive(true);
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.7f;
			}
			else
			{
				barFill.transform.FindChild("star3/str1/str1").gameObject.SetActive(false);
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.8f)
			{
				barFill.transform.FindChild("star3/str2/str2").gameObject.SetActive(true);
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = 0.8f;
			}
			else
			{
				barFill.transform.FindChild("star3/str2/str2").gameObject.SetActive(false);
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount = barFill_value;
			}
			if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.95f)
			{
				barFill.transform.FindChild("star3/str3/str3").gameObject.SetActive(true);
				return;
			}
			barFill.transform.FindChild("star3/str3/str3").gameObject.SetActive(false);
		}
	}

	private void Update()
	{
		// Clearing the flag at once means each setting is handled a single time, even though
		// Update runs every frame.
		if (manager.isDustbinAnim)
		{
			manager.isDustbinAnim = false;
			NewSoundController.Static.Play_dustbinThrow();
			PlayerPrefs.SetInt("burnDishesCount", PlayerPrefs.GetInt("burnDishesCount") + 1);
			// The counter resets to 0 on reaching 50, but only while the isTestingId flag is set.
			if (PlayerPrefs.GetInt("burnDishesCount") >= 50 && PlayerPrefsX.GetBool("isTestingId"))
			{
				PlayerPrefs.SetInt("burnDishesCount", 0);
			}
			// The fee comes from the charge object's GUIText. Text that is not an integer makes
			// Convert.ToInt32 throw.
			charger_amount = Convert.ToInt32(charge.transform.GetComponent<GUIText>().text);
			// Added before charge_anim checks the cash, so this total includes fees that were
			// never deducted.
			PlayerPrefs.SetInt("dustbin_charges", PlayerPrefs.GetInt("dustbin_charges") + charger_amount);
			StartCoroutine("charge_anim");
		}
	}

	private GameObject total_Cash;

	private GameObject current_cash;

	private LeaderboardScript_New LSN;

	private float barFill_value;

	private float initial_BarValue;
}
