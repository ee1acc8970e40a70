using UnityEngine;

public class destroy_particle : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// The lifetime depends on the name generateParticles assigns right after Instantiate,
		// before Start runs. Any other name is never destroyed here.
		if(transform.name=="coffee_particle")
		{Destroy(gameObject,0.45f);
		}

		else if(transform.name=="tea_particle")
		{Destroy(gameObject,0.4f);
		}

		else if(transform.name=="beer_particle")
		{Destroy(gameObject,0.28f);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
