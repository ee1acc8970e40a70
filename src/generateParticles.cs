/*
 * While enabled, spawns particle prefabs at this object's position in a repeating loop, choosing
 * the prefab and name from this object's own name.
 */
using UnityEngine;
using System.Collections;

public class generateParticles : MonoBehaviour {

	// Use this for initialization

	void Start () 
	{
	}
	void OnEnable()
	{
		StartCoroutine ("genrate_p_anim");
	}
	// Update is called once per frame
	void Update () {
	}


	void generate_p()
	{
		if (transform.name == "coffeeFalling") 
		{
			GameObject obj=Instantiate (Resources.Load ("dp"))as GameObject;
			obj.transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
			// The spawned object's name decides the lifetime that destroy_particle gives it.
			obj.name="coffee_particle";
		}

		else if (transform.name == "tea_anim") 
		{
			GameObject obj=Instantiate (Resources.Load ("dp1"))as GameObject;
			obj.transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
			obj.name="tea_particle";
		}

		else if (transform.name == "beer_anim") 
		{
			GameObject obj=Instantiate (Resources.Load ("dp1"))as GameObject;
			obj.transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
			obj.name="beer_particle";
		}
	}

	/// <summary>
	/// Each pass spawns twice, at 0.041 s and at 0.121 s, then starts a fresh copy of itself, so
	/// the loop runs until Unity stops it on disable; OnEnable starts it again.
	/// </summary>
	IEnumerator genrate_p_anim()
	{
		yield return new WaitForSeconds(0.041f);
		generate_p ();
		yield return new WaitForSeconds(0.08f);
		generate_p ();
		StartCoroutine ("genrate_p_anim");
	}
}
