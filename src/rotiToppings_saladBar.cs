/*
 * Handles clicks on the salad, noodle and nacho topping sources, choosing the topping by this
 * object's name. Nothing happens unless the matching bought flag is true. The topping goes onto
 * the first plate named exactly "roti", that plate is renamed to record the topping, and a short
 * animation plays before the plate's sprite changes.
 */
using UnityEngine;
using System.Collections;

public class rotiToppings_saladBar : MonoBehaviour
{
	public Sprite roti_salad;
	public Sprite roti_nodle;
	public Sprite roti_nacho;
	public GameObject salad_P;
	public GameObject nodle_P;
	public GameObject nacho_P;
	GameObject topingGenerated;
	
	
	void Start ()
	{
		
	}
	
	
	void Update ()
	{
		
	}
	
	void OnMouseDown ()
	{
		// Any other object name, or a topping that has not been bought, leaves the click with no
		// effect.
		if (transform.name == "salad_toping" && PlayerPrefsX.GetBool ("isSalad_Bought_saladBar")) {
			
			chkTopingPlace ("salad", salad_P, roti_salad);
		}
		if (transform.name == "nodles_toping" && PlayerPrefsX.GetBool ("isNodle_Bought_saladBar")) {
			
			chkTopingPlace ("nodle", nodle_P, roti_nodle);
		}
		if (transform.name == "nacho_toping" && PlayerPrefsX.GetBool ("isNacho_Bought_saladBar")) {
			
			chkTopingPlace ("nacho", nacho_P, roti_nacho);
		}
	}
	
	void chkTopingPlace (string name, GameObject toping, Sprite finalImg)
	{
		
		GameObject[] taken = new GameObject[]{ 
			generate_rotiPlates_saladBar.saladPlate1,
			generate_rotiPlates_saladBar.saladPlate2,
			generate_rotiPlates_saladBar.saladPlate3,
			generate_rotiPlates_saladBar.saladPlate4,
			generate_rotiPlates_saladBar.saladPlate5,
			generate_rotiPlates_saladBar.saladPlate6
		};
		
		for (int i=0; i<6; i++) {
			
			
			// An exact match finds bread without a topping, so a plate named "roti+salad" is
			// skipped and each plate takes at most one topping.
			if (taken [i] != null && taken [i].name == "roti") {
				taken [i].name = "roti+" + name;
				topingGenerated = Instantiate (toping) as GameObject;
				topingGenerated.transform.parent = transform;
				// The plate ignores clicks until destroy_ re-enables its collider 0.3 s later.
				taken [i].GetComponent<BoxCollider> ().enabled = false;
				// Slots map to animator moves 1 to 6. For example, the third slot (i = 2) plays
				// move 3.
				topingGenerated.GetComponent<Animator> ().SetInteger ("moveNo", (i + 1));
				StartCoroutine (destroy_ (topingGenerated, taken [i], finalImg));
				break;
			}
		}
	}
	
	IEnumerator destroy_ (GameObject topping, GameObject plate, Sprite finalImg)
	{
		yield return new WaitForSeconds (0.3f);
		
		plate.GetComponent<SpriteRenderer> ().sprite = finalImg;
		plate.GetComponent<BoxCollider> ().enabled = true;
		Destroy (topping, 0f);
		
	}
	
}
