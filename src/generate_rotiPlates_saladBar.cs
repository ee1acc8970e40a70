using UnityEngine;

/// <summary>
/// The bread and plate counter. On "roti_plateGenerator" a tap puts a plate, named plate1 to
/// plate6 by its slot, into the first free slot of the plateCount_saladBar slots owned. On
/// "roti_Generator" a tap puts a bread on the first free stove of the stoveCount_saladBar owned.
/// A slot or stove is free again once its plate or bread is gone.
/// </summary>
public class generate_rotiPlates_saladBar : MonoBehaviour {

	public static GameObject saladPlate1, saladPlate2, saladPlate3, saladPlate4, saladPlate5, saladPlate6;
	public GameObject plate_P;
	public GameObject bread_P;
	private GameObject[] breads = new GameObject[3];

	void OnMouseDown()
	{
		if (transform.name == "roti_plateGenerator")
		{
			generate_plate();
		}
		if (transform.name == "roti_Generator")
		{
			generate_bread();
		}
	}

	void generate_plate()
	{
		GameObject[] plates = { saladPlate1, saladPlate2, saladPlate3, saladPlate4, saladPlate5, saladPlate6 };
		for (int i = 0; i < plates.Length && i < PlayerPrefs.GetInt("plateCount_saladBar"); i++)
		{
			if (plates[i] == null)
			{
				GameObject plate = Instantiate(plate_P) as GameObject;
				plate.transform.position = transform.FindChild("slot" + (i + 1)).position;
				plate.transform.parent = transform;
				plate.name = "plate" + (i + 1);
				switch (i)
				{
					case 0: saladPlate1 = plate; break;
					case 1: saladPlate2 = plate; break;
					case 2: saladPlate3 = plate; break;
					case 3: saladPlate4 = plate; break;
					case 4: saladPlate5 = plate; break;
					case 5: saladPlate6 = plate; break;
				}
				NewSoundController.Static.Play_platePlacing();
				// The tutorial moves from the plate step (4) to tapping the ready bread (5).
				nextTutorial(4, 5);
				return;
			}
		}
		NewSoundController.Static.Play_invalidItemTouch();
	}

	void generate_bread()
	{
		for (int i = 0; i < breads.Length && i < PlayerPrefs.GetInt("stoveCount_saladBar"); i++)
		{
			if (breads[i] == null)
			{
				breads[i] = Instantiate(bread_P) as GameObject;
				breads[i].transform.position = transform.FindChild("stove" + (i + 1)).position;
				breads[i].transform.parent = transform;
				breads[i].name = "bread" + (i + 1);
				// The tutorial moves from the bread step (2) to waiting for it to cook (3).
				nextTutorial(2, 3);
				return;
			}
		}
		NewSoundController.Static.Play_invalidItemTouch();
	}

	void nextTutorial(int shown, int next)
	{
		GameObject tutorial = GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel;
		if (PlayerPrefsX.GetBool("isTutorialActive") && tutorial.transform.GetChild(shown).gameObject.activeSelf)
		{
			tutorial.transform.GetChild(shown).gameObject.SetActive(false);
			tutorial.transform.GetChild(next).gameObject.SetActive(true);
		}
	}
}
