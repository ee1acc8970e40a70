/*
 * Lets the player drag a filled plate and drop it on a customer or on the dustbin. Collision
 * callbacks record what the plate is touching in isCollide, isCustomerCollide, baked and
 * currentCustomer, and OnMouseUp acts on that state when the plate is released. A matching order
 * item is tagged "ordered" and hidden, and the customer gets a time bonus. The dustbin resets its
 * charge text. Any other drop sets isReturnBack, and Update then eases the plate back to its
 * starting spot.
 */
using UnityEngine;
using System.Collections;

public class rotiPlateFunctionality_saladBar : MonoBehaviour
{
	
	private Vector3 touchPos;
	private Vector3 mousePosition;
	private Vector3 objPosition;
	
	private Vector3 initial_position;
	private Vector3 initial_scale;
	
	private bool isCollide;
	private bool isReturnBack;
	/// <summary>
	/// This field is static, so every plate shares it. This class only resets it, in Start.
	/// </summary>
	public static bool isMouseUp;
	public Sprite openDustbin;
	public Sprite closeDustbin;
	/// <summary>
	/// Set when the plate touches any customer, whether or not that customer ordered this item.
	/// </summary>
	private bool isCustomerCollide;
	
	private LeaderboardScript_New LSN;
	
	/// <summary>
	/// Holds the order child or dustbin that the drop will act on. It is set only by
	/// OnCollisionStay.
	/// </summary>
	private GameObject baked;
	private GameObject currentCustomer;
	
	void Start ()
	{
		
		isMouseUp = false;
		isCollide = false;
		isReturnBack = false;
		isCustomerCollide = false;
		objPosition = Vector3.zero;
		// Start captures the position and scale once, and these are the targets whenever the plate
		// returns.
		initial_position = transform.position;
		initial_scale = transform.localScale;
	}
	
	
	void Update ()
	{
		
		if (isReturnBack) {
			isCollide = false;
			if (transform.position != initial_position) {
				
				// The plate moves a share of the remaining distance each frame: deltaTime × 20,
				// about 0.33 at 60 fps. It would never land exactly, so the coroutine snaps it
				// into place after 0.3 s.
				transform.position = Vector3.Lerp (transform.position, initial_position, Time.deltaTime * 20f);
				
				StartCoroutine ("intial_position_assign");
			} else if (transform.position == initial_position) {
				
				// Returning ends only once the position matches exactly, and the snap makes that
				// happen.
				isReturnBack = false;
				
			}
		}
	}
	
	IEnumerator intial_position_assign ()
	{
		yield return new WaitForSeconds (0.3f);
		if (transform.position != initial_position) {
			transform.position = initial_position;
		}
		StopCoroutine ("intial_position_assign");
	}
	
	void OnMouseDown ()
	{
		// The plate is enlarged while held. A drop that misses restores the size saved in Start.
		transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
		
	}
	
	void OnMouseDrag ()
	{
		
		isReturnBack = false;
		transform.GetComponent<SpriteRenderer> ().sortingOrder = 8;
		// The z value of 10 is the distance from the camera that ScreenToWorldPoint uses, so the
		// plate sits 10 units in front of the main camera.
		mousePosition = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10f);
		
		objPosition = Camera.main.ScreenToWorldPoint (mousePosition);
		
		transform.position = new Vector3 (objPosition.x, objPosition.y + .1f, objPosition.z);
		
	}
	
	void OnMouseUp ()
	{
		
		Debug.Log ("hello take order");
		// A drop on a customer with no matching order item plays an error sound and, if enabled,
		// vibrates.
		if (isCustomerCollide && !isCollide) {
			NewSoundController.Static.Play_invalidItemTouch ();
			if (gamelogic_engine.isVibration) {
				Handheld.Vibrate ();
			}
			isCustomerCollide = false;
		} 
		
		if (!isCollide) {
			
			isReturnBack = true;
			transform.GetComponent<SpriteRenderer> ().sortingOrder = 2;
			transform.localScale = initial_scale;
			
		} else if (isCollide) {
			if (currentCustomer != null && baked.tag == "order") {
				// The time bonus shrinks once currentTym is 80 or more. For example, 70 becomes 90
				// and 85 becomes 90.
				if (currentCustomer.GetComponent<customers_saladBar> ().currentTym >= 80f) {
					currentCustomer.GetComponent<customers_saladBar> ().currentTym += 5f;
				} else {
					currentCustomer.GetComponent<customers_saladBar> ().currentTym += 20f;
				}
			}
			
			isCollide = false;
			isReturnBack = false;
			gameObject.SetActive (false);
			if (baked.tag == "order") {
				
				// The new tag stops OnCollisionStay from matching this order item again.
				baked.tag = "ordered";
				baked.SetActive (false);
				
				if (PlayerPrefsX.GetBool ("isTutorialActive")) {
					GameObject.Find ("levelLoader").GetComponent<loadLevels_saladBar> ().tutorial_panel.transform.GetChild (6).gameObject.SetActive (false);
					GameObject.Find ("levelLoader").GetComponent<loadLevels_saladBar> ().tutorial_panel.transform.GetChild (7).gameObject.SetActive (true);
				}
			} else if (baked.tag == "dustBin") {
				baked.gameObject.GetComponent<SpriteRenderer> ().sprite = closeDustbin;
				// Dropping on the dustbin sets the charge text under dustbinCharges to "8" and
				// flags the dustbin animation in manager.
				GameObject dustbinCharge = baked.gameObject.transform.FindChild ("dustbinCharges").gameObject.transform.FindChild ("charge").gameObject;
				dustbinCharge.GetComponent<GUIText> ().text = "8";
				manager.isDustbinAnim = true;
				gameObject.SetActive (false);
			}
            
			Object.Destroy (gameObject, 0f);
		
	}
	}
	
	public void OnCollisionStay (Collision coll)
	{
		if (coll.gameObject.tag == "customer") {
			
			isCustomerCollide = true;
			currentCustomer = coll.gameObject;
			// Looks for an order child with the same name as this plate, such as "roti+salad",
			// that is not yet ordered. There is no break, so the last match becomes baked.
			foreach (Transform child in coll.gameObject.transform.FindChild("order").gameObject.transform) {
				
				if (child.name == gameObject.name && child.tag != "ordered") {
					
					isCollide = true;
					baked = child.gameObject;
				}
			}
		} else if (coll.gameObject.tag == "dustBin" && !PlayerPrefsX.GetBool ("isTutorialActive")) {
			// The dustbin reacts only outside the tutorial.
			coll.gameObject.GetComponent<SpriteRenderer> ().sprite = openDustbin;
			baked = coll.gameObject;
			isCollide = true;
		}     
	}
	
	public void OnCollisionExit (Collision collExit)
	{
		// Leaving any collider clears isCollide, but isCustomerCollide stays set until a release
		// uses it.
		isCollide = false;
		
		if (collExit.gameObject.tag == "dustBin") {
			collExit.gameObject.GetComponent<SpriteRenderer> ().sprite = closeDustbin;
		}
	}
}
