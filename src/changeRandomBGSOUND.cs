using UnityEngine;

/// <summary>
/// Despite the name, it always plays the first clip in the array; bgMusics needs at least one
/// entry.
/// </summary>
public class changeRandomBGSOUND : MonoBehaviour 
{
	public AudioClip[] bgMusics;
	// Use this for initialization
	void Start ()
	{
	
		// The legacy audio shortcut requires an AudioSource on this GameObject.
		audio.clip = bgMusics[0];
		audio.Play();
	}
}
