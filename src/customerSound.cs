using UnityEngine;

/// <summary>
/// Holds customer clips; Update checks the background-sound flag but does nothing else yet.
/// </summary>
public class customerSound : MonoBehaviour {

	public  AudioClip[] custSounds;

	private int soundStep;
	private bool once;
	// Use this for initialization
	void Start () 
	{
		soundStep = 0;
		once = true;		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(gamelogic_engine.isBGSound)
		{
		}
	}
}
