/*
 * Moves one flatbread on a stove from cooking to ready to burnt. Each stage is a one-second
 * coroutine that restarts itself and counts ticks against a limit read from PlayerPrefs. A click
 * on a ready bread moves it onto the first free plate slot, marks that plate "roti" and then
 * destroys this object. A click on a burnt bread plays a discard animation, flashes the dustbin
 * sprite open and shut, and then removes it.
 */
using UnityEngine;
using System.Collections;


public class rotiMakingFunctionality : MonoBehaviour
{
	
	/// <summary>
	/// Counts the one-second cooking ticks. It is compared with stoveMakingTime_saladBar and
	/// cleared when the bread becomes ready.
	/// </summary>
	int makingCounter;
	/// <summary>
	/// Counts the one-second ticks the bread has sat ready. Reaching stoveBurningTime_saladBar
	/// marks it burnt, and moving the bread to a plate resets it.
	/// </summary>
	int burningCounter;
	/// <summary>
	/// OnMouseDown reads these two flags to pick a path. The bread is ready and not burnt only
	/// between the end of cooking and the end of burning.
	/// </summary>
	public bool isBurn;
	public bool isReady;
	public Sprite burnImg;
	public Sprite readyImg;
	public Sprite rotiPlate;
	public Sprite openDustbin;
	public Sprite closeDustbin;
	
	
	
	// Use this for initialization
	void Start ()
	{
		
		isBurn = false;
		isReady = false;
		makingCounter = 0;
		burningCounter = 0;
		// Both coroutines are started by name so that StopCoroutine(string) can stop them later.
		StartCoroutine ("startBreadMaking");
		StartCoroutine ("start_smoke");
		
	}

	IEnumerator start_smoke ()
	{
		// The cooking smoke appears only after a short delay.
		yield return new WaitForSeconds (0.6f);
		transform.FindChild ("makingSmoke").gameObject.SetActive (true);
		StopCoroutine ("start_smoke");
	}
	
	IEnumerator startBreadMaking ()
	{
		
		
		yield return new WaitForSeconds (1f); // making idle
		
		// Example with a limit of 8 and the store closed: the counter reaches 8 after eight
		// passes, and the ninth pass, about 9 seconds after Start, takes the ready branch.
		if (makingCounter < PlayerPrefs.GetInt ("stoveMakingTime_saladBar")) {
			
			// While the store is open the tick is not counted but the loop keeps going, so cooking
			// pauses and does not restart.
			if (!loadLevels_saladBar.isStoreOpenInGamePlay) {
				makingCounter++;
			}
			// Each pass starts a new coroutine instance and this one then ends, so only one timer
			// runs at a time.
			StartCoroutine ("startBreadMaking");
          
		} else {
			
			makingCounter = 0;
			burningCounter = 0;
			isReady = true;
			transform.FindChild ("makingSmoke").gameObject.SetActive (false);
			transform.FindChild ("readysmoke").gameObject.SetActive (true);
			GetComponent<SpriteRenderer> ().sprite = readyImg;
			StopCoroutine ("startBreadMaking");
			// Hands over to the burn timer, which starts counting from zero.
			StartCoroutine ("startBreadBurning");
			// In the tutorial, this swaps panel step 3 for step 4 and enables the plate
			// generator's collider.
			if (PlayerPrefsX.GetBool ("isTutorialActive")) {
				GameObject.Find ("levelLoader").GetComponent<loadLevels_saladBar> ().tutorial_panel.transform.GetChild (3).gameObject.SetActive (false);
				GameObject.Find ("levelLoader").GetComponent<loadLevels_saladBar> ().tutorial_panel.transform.GetChild (4).gameObject.SetActive (true);
				GameObject.Find ("roti_plateGenerator").GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}
	
	IEnumerator startBreadBurning ()
	{
		yield return new WaitForSeconds (1f);
		if (burningCounter < PlayerPrefs.GetInt ("stoveBurningTime_saladBar")) {
			
			// Burning also pauses during the tutorial, so a tutorial bread can never burn.
			if (!loadLevels_saladBar.isStoreOpenInGamePlay && !PlayerPrefsX.GetBool ("isTutorialActive")) {
				burningCounter++;
			} 
			StartCoroutine ("startBreadBurning");
			
			
		} else {
			
			// Burnt is a final state: no coroutine is restarted, and only a click can remove the
			// bread.
			burningCounter = 0;
			isReady = false;
			isBurn = true;
			transform.FindChild ("makingSmoke").gameObject.SetActive (false);
			transform.FindChild ("readysmoke").gameObject.SetActive (false);
			transform.FindChild ("burnSmoke").gameObject.SetActive (true);
			GetComponent<SpriteRenderer> ().sprite = burnImg;
			
			StopCoroutine ("startBreadBurning");
		}
	}
	
	void OnMouseDown ()
	{
		
		if (isReady && !isBurn) {
			
			// If no plate is free, nothing changes and the burn timer keeps running.
			chkEmptyPlate ();
			// The tutorial advances from step 5 to step 6 only when step 5 is showing.
			if (PlayerPrefsX.GetBool ("isTutorialActive") && GameObject.Find ("levelLoader").GetComponent<loadLevels_saladBar> ().tutorial_panel.transform.GetChild (5).gameObject.activeSelf) {
				GameObject.Find ("levelLoader").GetComponent<loadLevels_saladBar> ().tutorial_panel.transform.GetChild (5).gameObject.SetActive (false);
				GameObject.Find ("levelLoader").GetComponent<loadLevels_saladBar> ().tutorial_panel.transform.GetChild (6).gameObject.SetActive (true);
			}
		}
		
		if (isBurn) {
			
			transform.FindChild ("burnSmoke").gameObject.SetActive (false);
			// Animator value 7 is the discard move. Values 1 to 6 are used for the plate slots in
			// chkEmptyPlate.
			GetComponent<Animator> ().SetInteger ("moveNo", 7);
			StartCoroutine ("throwInDustbin");
		}
	}
	
	IEnumerator throwInDustbin ()
	{
		
		// The dustbin lid opens 0.2 s after the click and closes 0.04 s later, and then the bread
		// is destroyed.
		yield return new WaitForSeconds (0.2f);
		GameObject dustbin = GameObject.Find ("dustBin");
		dustbin.GetComponent<SpriteRenderer> ().sprite = openDustbin;
		yield return new WaitForSeconds (0.04f);
		dustbin.GetComponent<SpriteRenderer> ().sprite = closeDustbin;
		Object.Destroy (gameObject, 0f);
		StopCoroutine ("throwInDustbin");
	}
	
	void chkEmptyPlate ()
	{
		// Copies the six static plate slots. An empty slot is null.
		GameObject[] taken = new GameObject[]{ 
			generate_rotiPlates_saladBar.saladPlate1,
			generate_rotiPlates_saladBar.saladPlate2,
			generate_rotiPlates_saladBar.saladPlate3,
			generate_rotiPlates_saladBar.saladPlate4,
			generate_rotiPlates_saladBar.saladPlate5,
			generate_rotiPlates_saladBar.saladPlate6
		};
		
		foreach (GameObject plate in taken) {
			
			// A slot qualifies when it exists and its name does not yet contain "roti". The break
			// means only the first such slot is used.
			if (plate != null && !plate.name.Contains ("roti")) {
				
				GetComponent<BoxCollider> ().enabled = false;
				GetComponent<SpriteRenderer> ().sortingOrder = 7;
				string PlateNo = plate.name;
				// "plate3" becomes "3", and that number is sent as the animator's moveNo so the
				// bread flies to that slot. Convert.ToInt32 throws if what remains is not numeric.
				PlateNo = PlateNo.Replace ("plate", string.Empty);
				// The new name marks the plate as holding bread. Later clicks skip it, and the
				// toppings code looks for this exact name.
				plate.name = "roti";
				plate.GetComponent<BoxCollider> ().enabled = false;
				transform.FindChild ("readysmoke").gameObject.SetActive (false);
				GetComponent<Animator> ().SetInteger ("moveNo", System.Convert.ToInt32 (PlateNo));
				StartCoroutine (destroy_ (plate));
				// Stops the burn timer so the bread cannot turn burnt during the flight animation.
				StopCoroutine ("startBreadBurning");
				burningCounter = 0;
				break;
			}    
		}
	}
	
	IEnumerator destroy_ (GameObject plateSeleted)
	{
		// After the 0.3 s flight, the plate shows the bread sprite and takes clicks again, and
		// this stove object is removed.
		yield return new WaitForSeconds (0.3f);
		
		plateSeleted.GetComponent<SpriteRenderer> ().sprite = rotiPlate;
		plateSeleted.GetComponent<BoxCollider> ().enabled = true;
		Object.Destroy (gameObject, 0f);
	}
	
}
