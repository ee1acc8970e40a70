/*
 * Drives two purchase popups, one for added time and one for multipliers, shown over a shared
 * backdrop object. Awake finds and hides both popups, and each open method plays a popup sound,
 * shows the backdrop and one popup while hiding the other, and writes prices from
 * StoreManagerScript.GooglePrice into that popup's button labels. The button handlers pass each
 * purchase to the TestleaderBoard component on the object named Engine, and crossBtn_new hides
 * everything again.
 */
using UnityEngine;

public class NewInApp : MonoBehaviour
{
	public GameObject trans;
	GameObject addTimePrompt;
	GameObject MultipliersPrompt;
	
	void Awake()
	{
		// GameObject.Find only returns active objects, so both popups must be active in the scene
		// when Awake runs; they are hidden straight after so the screen starts with them closed.
		addTimePrompt = GameObject.Find("AddTimerPrompt");
		addTimePrompt.SetActive(false);
		MultipliersPrompt = GameObject.Find("MultipliersPrompt");
		MultipliersPrompt.SetActive(false);
	}

	public void openAddPrompt_btn()
	{
		NewSoundController.Static.Play_popUpin();
		trans.SetActive(true);
		addTimePrompt.SetActive(true);
		// Price slots 6 to 8 feed this popup's three buttons in order, and the labels are
		// rewritten on every open so they show whatever the array holds at that moment.
		addTimePrompt.transform.FindChild("prompt2/3x_btn/Label").gameObject.GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[6];
		addTimePrompt.transform.FindChild("prompt2/5x_btn/Label").gameObject.GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[7];
		addTimePrompt.transform.FindChild("prompt2/10x_btn/Label").gameObject.GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[8];
		MultipliersPrompt.SetActive(false);
	}

	public void openMultiplierPrompt_btn()
	{
		NewSoundController.Static.Play_popUpin();
		trans.SetActive(true);
		addTimePrompt.SetActive(false);
		MultipliersPrompt.SetActive(true);
		MultipliersPrompt.transform.FindChild("prompt2/2x_btn/Label").gameObject.GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[9];
		MultipliersPrompt.transform.FindChild("prompt2/3x_btn/Label").gameObject.GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[10];
		MultipliersPrompt.transform.FindChild("prompt2/5x_btn/Label").gameObject.GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[11];
		MultipliersPrompt.transform.FindChild("prompt2/10x_btn/Label").gameObject.GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[12];
	}
	public void crossBtn_new()
	{
		NewSoundController.Static.Play_popUpclose();
		trans.SetActive(false);
		addTimePrompt.SetActive(false);
		MultipliersPrompt.SetActive(false);
	}
	void x2_btn()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().x2_btn();
	}
	void x3_btn()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().x3_btn();
	}
	
	void x5_btn()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().x5_btn();
	}
	void x10_btn()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().x10_btn();
	}

	void add_30sec()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().add_30sec();
	}
	void add_60sec()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().add_60sec();
	}
		
	void add_90sec()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().add_90sec();
	}
	void add_120sec()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().add_120sec();
	}

	public void removeAdds_btn()
	{
		GameObject.Find("Engine").GetComponent<TestleaderBoard>().removeAdds_btn();
	}
}
