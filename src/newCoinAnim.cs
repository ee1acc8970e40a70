/*
 * Flies a coin to the scene object named dollar. After 0.1 seconds the coroutine enables its
 * trail, disables its Animator and lets Update move it; one second later it schedules destruction
 * a further second on.
 */
using UnityEngine;
using System.Collections;

public class newCoinAnim : MonoBehaviour {

	private Vector3 initialPosition;
    private GameObject target;

    private bool isCoinMove;

	// Use this for initialization
	void Start () 
	{
		isCoinMove = false;
		initialPosition = transform.position;
		target = GameObject.Find("dollar");
		StartCoroutine("startTransform");

	}
	
	// Update is called once per frame
	void Update ()
    {
		if(isCoinMove)
		{
	        
			if (transform.position != target.transform.position)
	        {
				initialPosition = transform.position;
				// Moves at most 20 units per second and stops exactly on the target's position.
				transform.position = Vector3.MoveTowards(initialPosition, target.transform.position, Time.deltaTime * 20f);              
	        }
		}
        
	}

	IEnumerator startTransform()
	{
		yield return new WaitForSeconds(0.1f);
		transform.GetComponent<TrailRenderer>().enabled = true;
		transform.GetComponent<Animator>().enabled = false;
		
		isCoinMove = true;
		yield return new WaitForSeconds(1f);
		Destroy(this.gameObject,1f);
		StopCoroutine("startTransform");
	}
}
