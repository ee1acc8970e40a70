/*
 * Spawns a drink at a counter spot when the player taps that spot, with at most one drink per spot
 * at a time. OnMouseDown branches on the tapped object's own name, so the component is expected to
 * sit on the spot objects themselves. It checks a saved count in PlayerPrefs and then calls the
 * matching generate method. A spot's tag, "empty" or "filled", is scene state that decides whether
 * a new drink may spawn. The spawned drink is kept in a field, and new drinks are parented under
 * "level_1".
 */
using UnityEngine;

public class coffee_tea_generate_saladBar : MonoBehaviour {

	private GameObject tea_place1, tea_place2, tea_place3, hotTea_place, beer_place1;
	private GameObject tea1, tea2, tea3, hotTea, beer1;
	public GameObject tea_P, hotTea_P, beer_P;

	/// <summary>
	/// Looks up the spots by exact scene name once; each lookup is null if no object with that name
	/// exists.
	/// </summary>
	void Awake()
	{
		tea_place1 = GameObject.Find ("tea_place1");
		tea_place2 = GameObject.Find ("tea_place2");
		tea_place3 = GameObject.Find ("tea_place3");
		hotTea_place = GameObject.Find ("hotTea_place");
		beer_place1 = GameObject.Find ("beer_place1");
	}

	void OnMouseDown()
	{
		if(transform.name == "tea_place1")
		{
			generate_tea1_onTap();
		}
		// Each spot beyond the first is gated by a saved count. For example, with
		// "teaCount_saladBar" at 2, tea_place2 serves but taps on tea_place3 do nothing.
		if (transform.name == "tea_place2")
		{
			if(PlayerPrefs.GetInt("teaCount_saladBar")>=2)
				generate_tea2_onTap();
		}
		if (transform.name == "tea_place3") 
		{
			if(PlayerPrefs.GetInt("teaCount_saladBar")>=3)
				generate_tea3_onTap();
		}
		if (transform.name == "hotTea_place")
		{
			if(PlayerPrefs.GetInt("hotTeaCount_saladBar")>=1)
			{
				Debug.Log("hi coffffffeeeeeeeee");
				generate_coffee_mode1_onTap();
			}
		}
		// The beer spot is gated by the "frenchFryCount_saladBar" key, not by a beer count.
		if (transform.name == "beer_place1")
		{
			if(PlayerPrefs.GetInt("frenchFryCount_saladBar")>=1)
			{
				generate_beer1_onTap();
			}
		}
		
		// In the tutorial, any tap turns off this spot's collider so it can't be tapped again, and
		// hides tutorial panel child 9, which customerOrder_saladBar shows when the second
		// customer arrives.
		if (PlayerPrefsX.GetBool ("isTutorialActive")) {
			GetComponent<PolygonCollider2D>().enabled = false;
			GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(9).gameObject.SetActive(false);
		}
		
	}

	void generate_beer1_onTap()
	{
		// A "filled" tag with a null drink means the drink was destroyed after serving, since
		// Unity compares destroyed objects equal to null. The spot is freed so it can refill.
		// While the drink still exists, the tag stays "filled" and a second tap spawns nothing.
		if (beer_place1.tag != "empty") 
		{
			if(beer1 == null)
			{
				beer_place1.tag = "empty";
			}
		}
		
		if (beer_place1.tag == "empty")
		{
			beer_place1.transform.FindChild("beer_anim").gameObject.SetActive(true);
			beer_place1.tag = "filled"; 
			// The drink copies both the position and the scale of the spot's "place" child.
			beer1 = Instantiate(beer_P) as GameObject;
			beer1.transform.position = beer_place1.transform.FindChild("place").transform.position;
			beer1.transform.localScale = beer_place1.transform.FindChild("place").transform.localScale;
			// Set to a fixed name so the clone does not carry the "(Clone)" suffix.
			beer1.transform.name = "beer";
			beer1.transform.parent = GameObject.Find("level_1").transform;
		}
	}
	
	void generate_tea1_onTap()
	{
		if (tea_place1.tag != "empty") 
		{
			if(tea1 == null)
			{
				tea_place1.tag = "empty";
			}
		}
		
		if (tea_place1.tag == "empty")
		{
			tea_place1.transform.FindChild("tea_anim").gameObject.SetActive(true);
			// The handle Animator is switched on and "down" is cleared each time a tea spawns.
			tea_place1.transform.FindChild("teaM/handle").GetComponent<Animator>().enabled = true;
			tea_place1.transform.FindChild("teaM/handle").GetComponent<Animator>().SetBool("down", false);
			tea_place1.tag = "filled"; 
			tea1 = Instantiate(tea_P) as GameObject;
			tea1.transform.position = tea_place1.transform.FindChild("place").transform.position;
			tea1.transform.localScale = tea_place1.transform.FindChild("place").transform.localScale;
			tea1.transform.name = "tea1";
			tea1.transform.parent = GameObject.Find("level_1").transform;
		}
	}
	
	void generate_tea2_onTap()
	{
		if (tea_place2.tag != "empty")
		{
			if(tea2 == null)
			{
				tea_place2.tag = "empty";
			}
		}
		
		if (tea_place2.tag == "empty")
		{
			tea_place2.transform.FindChild("tea_anim").gameObject.SetActive(true);
			tea_place2.transform.FindChild("teaM/handle").GetComponent<Animator>().enabled = true;
			tea_place2.transform.FindChild("teaM/handle").GetComponent<Animator>().SetBool("down", false);
			tea_place2.tag = "filled"; 
			tea2 = Instantiate(tea_P) as GameObject;
			tea2.transform.position = tea_place2.transform.FindChild("place").transform.position;
			tea2.transform.localScale = tea_place2.transform.FindChild("place").transform.localScale;
			tea2.transform.name = "tea2";
			tea2.transform.parent = GameObject.Find("level_1").transform;
		}
	}
	
	void generate_tea3_onTap()
	{
		if (tea_place3.tag != "empty")
		{
			if(tea3 == null)
			{
				tea_place3.tag = "empty";
			}
		}
		
		if (tea_place3.tag == "empty")
		{
			tea_place3.transform.FindChild("tea_anim").gameObject.SetActive(true);
			tea_place3.transform.FindChild("teaM/handle").GetComponent<Animator>().enabled = true;
			tea_place3.transform.FindChild("teaM/handle").GetComponent<Animator>().SetBool("down", false);
			tea_place3.tag = "filled"; 
			tea3 = Instantiate(tea_P) as GameObject;
			tea3.transform.position = tea_place3.transform.FindChild("place").transform.position;
			tea3.transform.localScale = tea_place3.transform.FindChild("place").transform.localScale;
			tea3.transform.name = "tea3";
			tea3.transform.parent = GameObject.Find("level_1").transform;	
		}
	}

	/// <summary>
	/// Same empty/filled check as the tea and beer methods, but it plays "coffeeFalling" and spawns
	/// hotTea_P.
	/// </summary>
	void generate_coffee_mode1_onTap()
	{
		Debug.Log ("are empty haiiiiiiiii kya1");
		if (hotTea_place.tag != "empty")
		{
			Debug.Log("are empty haiiiiiiiii kya2");
			if (hotTea == null)
			{
				Debug.Log("are empty haiiiiiiiii kya3");
				hotTea_place.tag = "empty";
			}
		}
		
		if (hotTea_place.tag == "empty")
		{
			Debug.Log("are empty haiiiiiiiii kya");
			hotTea_place.transform.FindChild("coffeeFalling").gameObject.SetActive(true);
			Debug.Log("are empty haiiiiiiiii kya");
			hotTea_place.tag = "filled"; 
			hotTea = Instantiate(hotTea_P) as GameObject;
			hotTea.transform.position = hotTea_place.transform.FindChild("place").transform.position;
			hotTea.transform.localScale = hotTea_place.transform.FindChild("place").transform.localScale;
			hotTea.transform.name = "hotTea";
			hotTea.transform.parent = GameObject.Find("level_1").transform;
		}
	}
}
