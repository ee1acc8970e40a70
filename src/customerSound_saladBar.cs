/*
 * Plays customer mood sounds from the currentTym of the customers_saladBar on the same object,
 * checked each frame only while gamelogic_engine.isBGSound is set. The first step needs currentTym
 * to equal exactly 100. If the "order" child is hidden while the timer is between 1 and 100, clip
 * 3 plays once.
 */
using UnityEngine;

/// <summary>
/// Plays patience sounds once each as currentTym falls past 100, 60 and 20; soundStep enforces that
/// order.
/// </summary>
public class customerSound_saladBar : MonoBehaviour {

	public AudioClip[] custSounds;
	int soundStep;
	bool once;	

	void Start(){
		soundStep = 0;
		once = true;
	}

	// Update is called once per frame
	void Update () {
		if (gamelogic_engine.isBGSound) {
			if (transform.transform.FindChild ("order").gameObject.activeSelf) {
				if (transform.GetComponent<customers_saladBar> ().currentTym == 100f && soundStep == 0) {
					soundStep = 1;
					audio.PlayOneShot (custSounds [0]);
				}
			
				if (transform.GetComponent<customers_saladBar> ().currentTym <= 60f && soundStep == 1) {
					soundStep = 2;
					audio.PlayOneShot (custSounds [1]);
				}

				if (transform.GetComponent<customers_saladBar> ().currentTym <= 20f && soundStep == 2) {
					soundStep = 3;
					audio.PlayOneShot (custSounds [2]);
				}
			
				// Step 4 only ends the sequence; no sound plays.
				if (transform.GetComponent<customers_saladBar> ().currentTym <= 1f && soundStep == 3) {
						soundStep = 4;
				}
			} else if (transform.transform.FindChild ("order").gameObject.activeSelf == false && transform.GetComponent<customers_saladBar> ().currentTym != 100f && transform.GetComponent<customers_saladBar> ().currentTym > 1f && once) {
					// Cleared so clip 3 can't repeat on later frames.
					once = false;
					audio.PlayOneShot (custSounds [3]);
			}
	    }
	}
}
