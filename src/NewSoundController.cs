/*
 * Plays one-shot sound effects through a pair of audio sources and publishes itself in the static
 * Static field so other scripts, such as NewInApp, can reach it. Each public Play_ method hands
 * its clip to swithAudioSources, which picks the first or second source and plays nothing when
 * gamelogic_engine.isBGSound is false. stopColdrinkSound stops both sources at once.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

public class NewSoundController : MonoBehaviour
{
    public static NewSoundController Static;
    /// <summary>
    /// Needs at least two entries: index 0 is the default source, and index 1 takes clips while
    /// index 0 is still playing.
    /// </summary>
    public AudioSource[] audioSources;
    public AudioSource bgAudio;
    public AudioClip foodReady, coinCollect;
    public AudioClip btnclick, clientPay, dustbinThrow, invalidItemTouch, platePlacing, star1,star2,star3, foodBurn, levelComplete, levelfail;
    public AudioClip itemBuy, itemUpgrade;
    public AudioClip popUpin, popUpclose;
    public AudioClip shutter_open;
    /* Use this for initialization */
    void Start()
    {
        // Static is assigned in Start rather than Awake, so any caller that runs before this
        // object's Start still finds it null.
        Static = this;
    }
    /* Update is called once per frame */
    void Update()
    {
    }
    //********************************************
    public void Play_shutter_open()
    {
        swithAudioSources(shutter_open);
    }
    //********************************************
    public void Play_itemBuy()
    {
        swithAudioSources(itemBuy);
    }
    //********************************************
    public void Play_itemUpgrade()
    {
        swithAudioSources(itemUpgrade);
    }
    //********************************************
    public void Play_popUpclose()
    {
        swithAudioSources(popUpclose);
    }
    //********************************************
    public void Play_popUpin()
    {
        swithAudioSources(popUpin);
    }
    //********************************************
    public void Play_levelfail()
    {
        swithAudioSources(levelfail);
    }
    //********************************************
    public void Play_levelComplete()
    {
        swithAudioSources(levelComplete);
    }
    //********************************************
    public void Play_foodReady()
    {
        swithAudioSources(foodReady);
    }
    //********************************************
    public void Play_coinCollect()
    {
        swithAudioSources(coinCollect);
    }
    //********************************************
    public void Play_btnclick()
    {
        swithAudioSources(btnclick);
    }
    //********************************************
    public void Play_clientPay()
    {
        swithAudioSources(clientPay);
    }
    //********************************************
    public void Play_dustbinThrow()
    {
        swithAudioSources(dustbinThrow);
    }
    //********************************************
    public void Play_invalidItemTouch()
    {
        swithAudioSources(invalidItemTouch);
    }
    //********************************************
    public void Play_platePlacing()
    {
        swithAudioSources(platePlacing);
    }
    //********************************************
    public void Play_star1()
    {
        swithAudioSources(star1);
    }
 //********************************************
    public void Play_star2()
    {
        swithAudioSources(star2);
    }
	//********************************************
    public void Play_star3()
    {
        swithAudioSources(star3);
    }

    //********************************************
    public void Play_foodBurn()
    {
        swithAudioSources(foodBurn);
    }

    public void stopColdrinkSound()
    {
        audioSources[0].Stop();
        audioSources[1].Stop();
    }

    /// <summary>
    /// Routes a clip so a new effect is not queued onto a busy first source. Example: with source 0
    /// playing and isBGSound true, the clip goes to source 1; with source 0 idle, it goes to source
    /// 0; with isBGSound false, nothing plays in either case. Source 1 is not checked for being
    /// busy, so further effects overlap on it.
    /// </summary>
    void swithAudioSources(AudioClip clip)
    {
        if (audioSources[0] != null && audioSources[0].isPlaying)
        {
            if (gamelogic_engine.isBGSound)
            {
                audioSources[1].PlayOneShot(clip);
            }
        }
        else if (gamelogic_engine.isBGSound && audioSources[0] != null)
        {
            audioSources[0].PlayOneShot(clip);
        }
    }

}
