using UnityEngine;

/// <summary>
/// A poured drink the player drags: tea1 to tea3, hotTea or beer. Dropped on a customer whose
/// order holds that drink ("tea" for every tea station) it is served; dropped on the bin it is
/// thrown away, except in the tutorial; anywhere else it goes back to its station.
/// </summary>
public class drinkServe_saladBar : MonoBehaviour {

	private Vector3 initial_position;
	private bool isCollide;
	private bool isCustomerCollide;
	public Sprite openDustbin;
	public Sprite closeDustbin;
	private GameObject baked;
	private GameObject currentCustomer;

	void Start()
	{
		initial_position = transform.position;
		// The tutorial's step for serving the drink.
		if (PlayerPrefsX.GetBool("isTutorialActive"))
			GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(10).gameObject.SetActive(true);
	}

	void OnMouseDrag()
	{
		Vector3 objPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
		transform.position = new Vector3(objPosition.x, objPosition.y + .1f, objPosition.z);
	}

	void OnMouseUp()
	{
		if (isCustomerCollide && !isCollide)
		{
			NewSoundController.Static.Play_invalidItemTouch();
			isCustomerCollide = false;
		}
		if (!isCollide)
		{
			transform.position = initial_position;
			return;
		}
		isCollide = false;
		gameObject.SetActive(false);
		if (baked.tag == "order")
		{
			if (currentCustomer != null)
			{
				if (currentCustomer.GetComponent<customers_saladBar>().currentTym >= 80f)
					currentCustomer.GetComponent<customers_saladBar>().currentTym += 5f;
				else
					currentCustomer.GetComponent<customers_saladBar>().currentTym += 20f;
			}
			baked.tag = "ordered";
			baked.SetActive(false);
			if (PlayerPrefsX.GetBool("isTutorialActive"))
			{
				GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(10).gameObject.SetActive(false);
				GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(11).gameObject.SetActive(true);
			}
		}
		else if (baked.tag == "dustBin")
		{
			baked.GetComponent<SpriteRenderer>().sprite = closeDustbin;
			baked.transform.FindChild("dustbinCharges/charge").GetComponent<GUIText>().text = "5";
			manager.isDustbinAnim = true;
		}
		Destroy(gameObject, 0f);
	}

	void OnCollisionStay(Collision coll)
	{
		if (coll.gameObject.tag == "customer")
		{
			isCustomerCollide = true;
			currentCustomer = coll.gameObject;
			// Every tea station pours the same "tea" that customers order.
			string drink = gameObject.name.TrimEnd('1', '2', '3');
			foreach (Transform child in coll.gameObject.transform.FindChild("order"))
			{
				if (child.name == drink && child.tag != "ordered")
				{
					isCollide = true;
					baked = child.gameObject;
				}
			}
		}
		else if (coll.gameObject.tag == "dustBin" && !PlayerPrefsX.GetBool("isTutorialActive"))
		{
			coll.gameObject.GetComponent<SpriteRenderer>().sprite = openDustbin;
			baked = coll.gameObject;
			isCollide = true;
		}
	}

	void OnCollisionExit(Collision collExit)
	{
		isCollide = false;
		if (collExit.gameObject.tag == "dustBin")
		{
			collExit.gameObject.GetComponent<SpriteRenderer>().sprite = closeDustbin;
		}
	}
}
