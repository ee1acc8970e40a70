/*
 * Plays sound effects: each public Play method passes one assigned clip to swithAudioSources,
 * which plays it as a one-shot on one of two audio sources. Other scripts reach it through the
 * static Static reference, which Start sets, so it can be used only after this component has
 * started. bgAudio is separate background audio, and only the level-complete sound touches it.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	/// <summary>
	/// Points at the most recently started instance; it is null until some instance's Start runs.
	/// </summary>
	public static SoundController Static;
	
	/// <summary>
	/// Needs at least two entries; only indices 0 and 1 are used.
	/// </summary>
	public AudioSource[] audioSources;
	public AudioSource bgAudio;

	public AudioClip itemReady;
	public AudioClip coldrinkReady;
	public AudioClip star;
	public AudioClip levelCompleted;
	public AudioClip btn_sound;
	public AudioClip coinIncrease;
	public AudioClip ClickSound;
	public AudioClip platePlaces;
	public AudioClip notCompatible;
	public AudioClip Girl_come;
	public AudioClip boy_come;
	public AudioClip promptCome;
	public AudioClip promptExit;
	public AudioClip levelFail;
	public AudioClip coinCollect;
	public AudioClip girl_loss;
	public AudioClip boy_loss;
	public AudioClip girl_serve;
	public AudioClip boy_serve;
	public AudioClip store_item_buy;
	public AudioClip restaurant_buy_prompt;
	public AudioClip girl_thankyou;
	public AudioClip boy_baby_serve;
	public AudioClip itemCanNotBePlaced;
	public AudioClip toast_ready;
	
	// Arbi Voice
	
	public AudioClip man1_hello;
	public AudioClip man2_hello;
	public AudioClip man3_hello;
	public AudioClip man4_hello;
	
	public AudioClip girl_1_hello;
	public AudioClip girl_2_hello;
	public AudioClip girl_3_hello;
	public AudioClip girl_4_hello;
	//--------
	// Use this for initialization
	
	void Start ()
	{
		Static = this;
	}

    // Update is called once per frame
	void Update () {
	
	}
	                   
//---------Arbi Voice-------------
	
	public void Play_man1_hello()
	{
		swithAudioSources(man1_hello);
	}
	
	public void Play_man2_hello()
	{
		swithAudioSources(man2_hello);
	}
	public void Play_man3_hello()
	{
		swithAudioSources(man3_hello);
	}
	public void Play_man4_hello()
	{
		swithAudioSources(man4_hello);
	}
	
	public void Play_girl_1_hello()
	{
		swithAudioSources(girl_1_hello);
	}
	
	public void Play_girl_2_hello()
	{
		swithAudioSources(girl_2_hello);
	}
	public void Play_girl_3_hello()
	{
		swithAudioSources(girl_3_hello);
	}
	public void Play_girl_4_hello()
	{
		swithAudioSources(girl_4_hello);
	}
	
	//-------------------------
	
	public void PlayToastReady()
	{
		swithAudioSources(toast_ready);
	}
	
		public void PlayGirlThankYou()
	{
		swithAudioSources(girl_thankyou);
	}
	
	public void PlayItemCanNotBePlaced()
	{
		swithAudioSources(itemCanNotBePlaced);
	}
	
	public void PlayBoyBabyServe()
	{
		swithAudioSources(boy_baby_serve);
	}
	
	public void PlayRestaurantBuyPrompt()
	{
		swithAudioSources(restaurant_buy_prompt);
	}
	
	public void PlayStoreItemBuy()
	{
		swithAudioSources(store_item_buy);
	}
	
	public void PlayBoyServe()
	{
		swithAudioSources(boy_serve);
	}
	
	public void PlayGirlServe()
	{
		swithAudioSources(girl_serve);
	}
	
	public void PlayBoyloss()
	{
		swithAudioSources(boy_loss);
	}
	
	public void PlayGirlloss()
	{
		swithAudioSources(girl_loss);
	}
	
	public void PlayCoinCollect()
	{
		swithAudioSources(coinCollect);
	}
	
	public void PlaylevelFail()
	{
		swithAudioSources(levelFail);
	}
	
	public void PlaypromptCome()
	{
		swithAudioSources(promptCome);
	}
	
	public void PlaypromptExit()
	{
		swithAudioSources(promptExit);
	}
	public void PlaycoinIncrease()
	{
		swithAudioSources(coinIncrease);
	}
	public void Playwoman_voice()
	{
		swithAudioSources(Girl_come);
	}
	
	public void Playman_voice()
	{
		swithAudioSources(boy_come);
	}

	/// <summary>
	/// Stops both effect sources, which cuts every one-shot playing on them, not only the cold
	/// drink clip.
	/// </summary>
	public void stopColdrinkSound()
	{
		audioSources[0].Stop();
		audioSources[1].Stop();
	}
	
	public void PlaynotCompatible()
	{
		swithAudioSources(notCompatible);
	}
	
	public void PlayplatePlaces()
	{
		swithAudioSources(platePlaces);
	}
	
	public void PlaylevelCompleted()
	{
		// Silences background audio by volume instead of stopping it; nothing in this class raises
		// the volume again.
		bgAudio.volume = 0.0f;
		swithAudioSources(levelCompleted);
	}
	
   	public void PlaytikkiReady()
	{
		swithAudioSources(itemReady);
	}
	
	public void PlaycoldrinkReady()
	{
		swithAudioSources(coldrinkReady);
	}
	
	public void PlayStar()
	{
		swithAudioSources(star);
	}
	
	public void PlayClickSound()
	{
		swithAudioSources(ClickSound);
	}
	
	public void Play_btnSound()
	{
 		swithAudioSources(btn_sound);
	}
	
  	/// <summary>
  	/// Prefers source 0. When it is busy, source 1 gets the clip even if it is also playing,
  	/// because PlayOneShot layers clips instead of replacing them. Example: a click during a long
  	/// level-complete sound on source 0 plays on source 1.
  	/// </summary>
  	void swithAudioSources(AudioClip clip)
	{
		if (audioSources[0].isPlaying)
		{
			audioSources[1].PlayOneShot(clip);
		}
		else
		{
			audioSources[0].PlayOneShot(clip);
		}
	}
}
