/*
 * Makes a serving item draggable and resolves where it is dropped. Collisions during the drag
 * record the target: either a customer whose order holds an unserved child with this item's name,
 * or a dustbin. On release, a matched item serves that order or is thrown away, updating saved
 * candy counts and the customer's currentTym, and the item is then destroyed; an unmatched item
 * glides back to its start. puddingType 1 marks a candy, whose sprite is hidden when idle and
 * whose stock is counted.
 */
using UnityEngine;
using System.Collections;

public class pudding_saladBar : MonoBehaviour {

	private Vector3 touchPos;
	private Vector3 mousePosition;
	private Vector3 objPosition;
	private Vector3 initial_position;
	private Vector3 initial_scale;
	/// <summary>
	/// True while touching a valid drop target; set in OnCollisionStay and cleared on collision
	/// exit and on release.
	/// </summary>
	private bool isCollide;
	private bool isReturnBack;
	public Sprite openDustbin;
	public Sprite closeDustbin;
	private bool isMouseUp;
	/// <summary>
	/// Set when touching any customer, so a drop on a customer without a matching order item can be
	/// flagged as invalid.
	/// </summary>
	private bool isCustomerCollide;
	LeaderboardScript_New LSN;
	private int initial_sortingOrder;
	public int puddingType;
	private GameObject currentCustomer;
	/// <summary>
	/// Drop target: the matching order child of a customer, or the dustbin itself.
	/// </summary>
	private GameObject baked;
	// Use this for initialization
	void Start () {
		isMouseUp = false;
		isCustomerCollide = false;
		initial_position = transform.position;
		initial_scale = transform.localScale;
		initial_sortingOrder = GetComponent<SpriteRenderer>().sortingOrder;
	}
	
	// Update is called once per frame
	void Update () {
		if(isReturnBack)
		{
			isCollide = false;
			if(transform.position != initial_position)
			{
				// Lerping by deltaTime*30 closes most of the gap each frame; Vector3's == compares
				// approximately, so the position eventually counts as equal and the return stops.
				transform.position = Vector3.Lerp(transform.position , initial_position ,Time.deltaTime *30 );
			}
			else if(transform.position == initial_position)
			{
				isReturnBack = false;
				if(puddingType == 1)
				{
					transform.GetComponent<SpriteRenderer>().enabled = false;
				}
			}
		}
		
	}
	void OnMouseDown()
	{
		transform.GetComponent<SpriteRenderer>().enabled = true;
		// Enlarges by 0.2 on each axis while held, so a scale of 1 becomes 1.2; an unmatched drop
		// restores initial_scale.
		transform.localScale = new Vector3(initial_scale.x+0.2f , initial_scale.y+0.2f , initial_scale.z+0.2f);
	
	}
	void OnMouseDrag()
	{
		isReturnBack = false;
		transform.GetComponent<SpriteRenderer>().sortingOrder = 7;
		// A depth of 10 places the item 10 units in front of the camera. The 0.1 upward offset
		// keeps it just above the pointer, and sorting order 7 draws it over the scene while
		// dragged.
		mousePosition = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10.0f);
		objPosition = Camera.main.ScreenToWorldPoint (mousePosition); 
		transform.position = new Vector3(objPosition.x , objPosition.y+0.1f , objPosition.z);
	}
	
	IEnumerator disable_sprite()
	{
		yield return new WaitForSeconds(0.1f);
		GetComponent<SpriteRenderer>().enabled = false;
		StopCoroutine("disable_sprite");
	}
	
	void OnMouseUp()
	{
		if(puddingType == 1)
		{
			StartCoroutine("disable_sprite");
		}
	
		isMouseUp = true;
		transform.GetComponent<SpriteRenderer>().sortingOrder = initial_sortingOrder;
		// A drop on a customer with no matching unserved order item plays the invalid sound, and
		// vibrates if vibration is on.
		if(isCustomerCollide && !isCollide)
		{
			NewSoundController.Static.Play_invalidItemTouch();
			if(gamelogic_engine.isVibration)
			{Handheld.Vibrate();}
			isCustomerCollide = false;
		
		}
		if(!isCollide)
		{
			isReturnBack = true;
			transform.localScale = initial_scale;
		}
		else if(isCollide)
		{
			isCollide = false;
			isReturnBack = false;
			gameObject.SetActive(false);
			if(baked.tag=="order")  // I ADD THIS CONDITION BEACAUSE i GOT THIS BUG IN 56 LEVEL IN WHICH IT IS COLLIDING WITH ORDER WHICH IS ALREADY SERVED
			{
				if(currentCustomer != null)
				{
					// Serving adds waiting time to the customer: +20 normally, but only +5 once
					// currentTym is 80 or more, so 70 becomes 90 and 85 becomes 90.
					if(currentCustomer.GetComponent<customers_saladBar>().currentTym >= 80)
					{
						currentCustomer.GetComponent<customers_saladBar>().currentTym = currentCustomer.GetComponent<customers_saladBar>().currentTym + 5;
					}
					else 
					{
						currentCustomer.GetComponent<customers_saladBar>().currentTym = currentCustomer.GetComponent<customers_saladBar>().currentTym + 20;
					}
				}
					// Retagging the order child as "ordered" keeps OnCollisionStay from matching
					// it again.
					baked.tag="ordered";
					baked.SetActive (false);
				if(puddingType == 1)
				{
					if(this.name == "candy1")
					{PlayerPrefs.SetInt("isCandy1_count_saladBar",PlayerPrefs.GetInt("isCandy1_count_saladBar")-1);}
					if(this.name == "candy2")
					{PlayerPrefs.SetInt("isCandy2_count_saladBar",PlayerPrefs.GetInt("isCandy2_count_saladBar")-1);}
					if(this.name == "candy3")
					{PlayerPrefs.SetInt("isCandy3_count_saladBar",PlayerPrefs.GetInt("isCandy3_count_saladBar")-1);}
					PlayerPrefs.SetInt("PuddingsServe_customerCount",PlayerPrefs.GetInt("PuddingsServe_customerCount")+1);
					
					
				}
			}
			// When isTestingId is set, the served count resets to 0 on reaching 50.
			if(puddingType == 1 && PlayerPrefs.GetInt("PuddingsServe_customerCount")>=50 && PlayerPrefsX.GetBool("isTestingId") == true)
			{
				PlayerPrefs.SetInt("PuddingsServe_customerCount",0);
			}
			if(baked.tag == "dustBin")
			{
				if(puddingType == 1)
				{
					if(this.name == "candy1")
					{PlayerPrefs.SetInt("isCandy1_count_saladBar",PlayerPrefs.GetInt("isCandy1_count_saladBar")-1);}
					if(this.name == "candy2")
					{PlayerPrefs.SetInt("isCandy2_count_saladBar",PlayerPrefs.GetInt("isCandy2_count_saladBar")-1);}
					if(this.name == "candy3")
					{PlayerPrefs.SetInt("isCandy3_count_saladBar",PlayerPrefs.GetInt("isCandy3_count_saladBar")-1);}
					
					
				}
				baked.gameObject.GetComponent<SpriteRenderer>().sprite = closeDustbin;
				GameObject dustbinCharge = baked.gameObject.transform.FindChild("dustbinCharges").gameObject.transform.FindChild("charge").gameObject;
				dustbinCharge.GetComponent<GUIText>().text = "5";
				manager.isDustbinAnim = true;
				gameObject.SetActive(false);
			}
			// Once this item is destroyed, the bowl spawner sees its reference as null and creates
			// a fresh candy while stock remains.
			Destroy(this.gameObject , 0.1f);
		}
		
	}
	void OnCollisionEnter(Collision coll)
	{
		// Only the first hit with a "Finish" object after a release hides the sprite, since
		// isMouseUp is cleared here.
		if(coll.gameObject.tag == "Finish" && isMouseUp == true)
		{
			isMouseUp = false;
			transform.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
	
	void OnCollisionStay(Collision coll1)
	{
		if(coll1.gameObject.tag == "customer")
		{
			isCustomerCollide = true;
			currentCustomer = coll1.gameObject;
			// Scans the customer's order children for one with this item's name that is not yet
			// served; for example, an item named "candy2" matches an order child "candy2" with any
			// tag but "ordered".
			foreach( Transform child in coll1.gameObject.transform.FindChild("order").gameObject.transform)
			{
				if(child.name == this.gameObject.name && child.tag != "ordered")
				{
					isCollide = true;
					baked = child.gameObject;
				}
			}
			
		}
		else if(coll1.gameObject.tag == "dustBin")
		{
			coll1.gameObject.GetComponent<SpriteRenderer>().sprite = openDustbin;
			baked = coll1.gameObject;
			isCollide = true;
		}
	}
	void OnCollisionExit(Collision collexit)
	{
		// Leaving any collider clears the match, so a drop only counts if the item is still
		// touching its target on release.
		isCollide = false;
		if(collexit.gameObject.tag == "dustBin")
		{
			collexit.gameObject.GetComponent<SpriteRenderer>().sprite = closeDustbin;
		}
	}
}
