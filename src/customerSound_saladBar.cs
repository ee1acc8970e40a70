using UnityEngine;

/// <summary>
/// Plays patience sounds once each as currentTym falls past 100, 60 and 20; temp enforces that
/// order.
/// </summary>
public class customerSound_saladBar : MonoBehaviour {

	public AudioClip[] custSounds;
	int temp;
	bool once;	

	void Start(){
		temp = 0;
		once = true;
	}

	// Update is called once per frame
	void Update () {
		if (gamelogic_engine.isBGSound) {
			if (transform.transform.FindChild ("order").gameObject.activeSelf) {
				// Exact equality with 100 means the first sound only plays if the timer is
				// observed at its full value.
				if (transform.GetComponent<customers_saladBar> ().currentTym == 100f && temp == 0) {
					temp = 1;
					audio.PlayOneShot (custSounds [0]);
				}
			
				if (transform.GetComponent<customers_saladBar> ().currentTym <= 60f && temp == 1) {
					temp = 2;
					audio.PlayOneShot (custSounds [1]);
				}

				if (transform.GetComponent<customers_saladBar> ().currentTym <= 20f && temp == 2) {
					temp = 3;
					audio.PlayOneShot (custSounds [2]);
				}
			
				if (transform.GetComponent<customers_saladBar> ().currentTym <= 1f && temp == 3) {
						temp = 4;
				}
			} else if (transform.transform.FindChild ("order").gameObject.activeSelf == false && transform.GetComponent<customers_saladBar> ().currentTym != 100f && transform.GetComponent<customers_saladBar> ().currentTym > 1f && once) {
					once = false;
					audio.PlayOneShot (custSounds [3]);
			}
	    }
	}
}
