/*
 * Runs one toaster in the salad bar through its cycle of cooking, ready, burnt and cleared. Update
 * notices the "filled" tag, retags the toaster and starts breadMaking_coroutine. That coroutine
 * ticks once a second until toaster_timer is reached, then hands over to burnBread_routine. Both
 * counters stop advancing while the in-game store is open, unless the tutorial is running. Clicks
 * act on the isBreadReady and isBreadBurn flags: ready bread starts breadReady_Movement, and burnt
 * bread is thrown away with a dustbin animation. Both coroutines are stopped when the level
 * completes.
 */
using UnityEngine;
using System.Collections;

public class stove_functionality_saladBar : MonoBehaviour {
	/// <summary>
	/// Counts cooking ticks. Together with burnCounter, it is reset each time the toaster is
	/// refilled.
	/// </summary>
	int var_tym;
	public Sprite empty_toaster;
	public Sprite fill_toaster;
	public Sprite ready_toaster;
	public Sprite burn_toaster;
	public Sprite plate_toast;
	public Sprite plate_toast_butter;
	public Sprite plate_toast_jam;
	public Sprite plate_toast_salad;	
	public Sprite dustbin_open;
	public Sprite dustbin_close;
	public bool isBreadReady;
	public bool isBreadBurn;
	int burnCounter;
	GameObject dustbin;
	GameObject toasters;
	byte once;
	public AudioClip breadMakingSound;
	// Use this for initialization
	void Start () 
	{
		audio.Stop();
		transform.GetComponent<AudioSource>().mute=false;
		once=0;
		var_tym=0;
		burnCounter=0;
		isBreadReady=false;
		isBreadBurn=false;	
		dustbin=GameObject.Find("dustBin");
		toasters=GameObject.Find("toasters");
	}
	
	// Update is called once per frame
	void Update()
	{
		if (loadLevels_saladBar.isLevelComplete)
		{
				StopCoroutine("breadMaking_coroutine");
				StopCoroutine("burnBread_routine");
				if (gamelogic_engine.isSound)
				{
						audio.Stop();
						
				}
		}
		
		// The "filled" tag is a request. Retagging it to "breadMaking" at once means cooking
		// starts only once per fill. The coroutines are started by name so that StopCoroutine with
		// the same string can stop them.
		if(transform.tag=="filled")
		{
			transform.tag="breadMaking";
			var_tym=0;
			burnCounter=0;
			if (gamelogic_engine.isSound)
			{
					audio.Stop();
			}
			StartCoroutine("breadMaking_coroutine");
			
		}		
		if (loadLevels_saladBar.isLevelComplete)
		{
				StopCoroutine("breadMaking_coroutine");
				StopCoroutine("burnBread_routine");
				audio.Stop();
		}
	}
	void OnMouseDown()
	{
		
		// Ready bread responds only while isbreadBurnTutorial is false. The burnt branch
		// additionally requires the bread not to be ready.
		if(isBreadReady && !PlayerPrefsX.GetBool("isbreadBurnTutorial"))
		{
				StartCoroutine("breadReady_Movement");
		}
		else if (isBreadBurn && !isBreadReady)
		{
				transform.FindChild("toaster_burn_anim").gameObject.SetActive(false);
				GetComponent<SpriteRenderer>().sprite=empty_toaster;
				isBreadBurn=false;
				StartCoroutine("breadBurn_routine");
		}
	}
	IEnumerator tut_blkExit()
	{
		yield return new WaitForSeconds(.2f);
		
		StopCoroutine("tut_blkExit");
	}
	/// <summary>
	/// The toaster is set back to empty and tagged "empty" before any wait. The matching burnt
	/// bread shows for 0.4 seconds, then the dustbin opens for 0.1 seconds, its charge text is set
	/// to "5" and manager.isDustbinAnim is raised.
	/// </summary>
	IEnumerator breadBurn_routine()
	{
		GetComponent<SpriteRenderer>().sprite=empty_toaster;
		if(transform.name=="toaster2")
		{
				// toasters is the scene's "toasters" object, found in Start, which holds the
				// burnt bread of each toaster.
				toasters.transform.FindChild("bread_burn2").gameObject.SetActive(true);
		} 
		else if (transform.name=="toaster1")
		{
				toasters.transform.FindChild("bread_burn1").gameObject.SetActive(true);
		}		
		else if (transform.name=="toaster3")
		{
				toasters.transform.FindChild("bread_burn3").gameObject.SetActive(true);
		}	
		tag="empty";
		yield return new WaitForSeconds(.4f);
		if (transform.name=="toaster2")
		{
				toasters.transform.FindChild("bread_burn2").gameObject.SetActive(false);
				
		} 
		else if(transform.name=="toaster1")
		{
				toasters.transform.FindChild("bread_burn1").gameObject.SetActive(false);
		}
		else if (transform.name=="toaster3")
		{
				toasters.transform.FindChild("bread_burn3").gameObject.SetActive(false);
		}
		dustbin.GetComponent<SpriteRenderer>().sprite=dustbin_open;
		yield return new WaitForSeconds(.1f);
		dustbin.GetComponent<SpriteRenderer>().sprite=dustbin_close;
		GameObject charge=dustbin.transform.FindChild("dustbinCharges").gameObject.transform.FindChild("charge").gameObject;
		charge.GetComponent<GUIText>().text="5";		
		manager.isDustbinAnim=true;
		StopCoroutine("breadBurn_routine");
	}
	/// <summary>
	/// Each run waits one second and then either starts a fresh copy of itself or finishes. With
	/// toaster_timer 5, var_tym reaches 5 on the fifth run and the sixth run marks the bread ready,
	/// about six seconds after the start. While a tick is paused by the open store, the wait
	/// repeats without any progress.
	/// </summary>
	IEnumerator breadMaking_coroutine()
	{
		yield return new WaitForSeconds(1f);
		if (var_tym<PlayerPrefs.GetInt("toaster_timer"))
		{
			if (!loadLevels_saladBar.isStoreOpenInGamePlay||PlayerPrefsX.GetBool("isTutorial"))
			{
				var_tym++;
			}
			StartCoroutine("breadMaking_coroutine");
		}
		else
		{
			audio.Stop();
			transform.GetComponent<SpriteRenderer>().sprite=ready_toaster;
			NewSoundController.Static.Play_foodReady();
			isBreadReady=true;
			
			StopCoroutine("breadMaking_coroutine");
			// The burn countdown starts the moment the bread becomes ready.
			StartCoroutine("burnBread_routine");
		}
	}
	/// <summary>
	/// Same one-second tick as cooking, held like it while the in-game store is open; with
	/// toaster_destroyTimer 4 the bread burns about 4 seconds after it is ready.
	/// </summary>
	IEnumerator burnBread_routine()
	{
		yield return new WaitForSeconds(1f);		
			
		if (burnCounter< PlayerPrefs.GetInt("toaster_destroyTimer"))
		{
			if (!loadLevels_saladBar.isStoreOpenInGamePlay||PlayerPrefsX.GetBool("isTutorial"))
			{
				burnCounter++;
			}
			StartCoroutine("burnBread_routine");
		}
		else
		{		
			NewSoundController.Static.Play_foodBurn();					
			// Clearing isBreadReady sends the next click to the burnt branch of OnMouseDown.
			isBreadReady=false;
			isBreadBurn=true;
			
			transform.FindChild("toaster_burn_anim").gameObject.SetActive(true);
			transform.GetComponent<SpriteRenderer>().sprite=burn_toaster;			
			StopCoroutine("burnBread_routine");
		}
	}

}
