using UnityEngine;

/// <summary>
/// Plays a guest's mood sounds as their patience falls, plus one more sound when the order is taken
/// away.
/// </summary>
public class customerSound_forth : MonoBehaviour {

	public AudioClip[] custSounds;
	private int soundStep;
	private bool once;

	// Use this for initialization
	void Start () {
		soundStep = 0;
		once = true;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The soundStep values 0 to 4 make each threshold sound play once and only in sequence; a
		// later threshold cannot fire before the earlier one has.
		if(gamelogic_engine.isBGSound)
		{
			if(transform.transform.FindChild("order").gameObject.activeSelf)
			{
				// This needs currentTym to equal exactly 100. If the value is first read below
				// 100, no mood sound plays for this guest.
				if(GetComponent<customers_forth>().currentTym == 100 && soundStep == 0)
				{
					soundStep = 1;
					audio.PlayOneShot(custSounds[0]);
				}
				if(GetComponent<customers_forth>().currentTym <= 60 && soundStep == 1)
				{
					soundStep = 2;
					audio.PlayOneShot(custSounds[1]);
				}
				if(GetComponent<customers_forth>().currentTym <= 20 && soundStep == 2)
				{
					soundStep = 3;
					audio.PlayOneShot(custSounds[2]);
				}
				if(GetComponent<customers_forth>().currentTym <= 1 && soundStep == 3)
				{
					soundStep = 4;
				}
			}
			else if(!transform.transform.FindChild("order").gameObject.activeSelf && GetComponent<customers_forth>().currentTym != 100 && GetComponent<customers_forth>().currentTym > 1 && once == true)
			{
				once = false;
				audio.PlayOneShot(custSounds[3]);
			}

		}
	
	}
}
