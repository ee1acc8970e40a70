/*
 * Places new plates into up to four slots when this object is clicked, and uses the slot tags
 * "empty" and "filled" to track which slots are occupied. The slot markers and the spawned plates
 * sit in static fields, so all instances and other classes share them. A click first frees any
 * slot whose spawned plate is null or destroyed, then fills the first allowed free slot with a
 * brief scale pop. Start must have found the markers before the first click.
 */
using System;
using System.Collections;
using UnityEngine;

public class generate_Plates_forth : MonoBehaviour
{
	private GameObject Plates_Parent;

	public static GameObject plate1;

	public static GameObject plate2;

	public static GameObject plate3;

	public static GameObject plate4;

	public GameObject Plate_P;

	public static GameObject Plate_1;

	public static GameObject Plate_2;

	public static GameObject Plate_3;

	public static GameObject Plate_4;

	private void chkEmptyField()
	{
		// Unity's overloaded == treats a destroyed plate as null, so a plate removed elsewhere
		// frees its slot here.
		if (plate1.tag != "empty" && Plate_1 == null)
		{
			plate1.tag = "empty";
		}
		if (plate2.tag != "empty" && Plate_2 == null)
		{
			plate2.tag = "empty";
		}
		if (plate3.tag != "empty" && Plate_3 == null)
		{
			plate3.tag = "empty";
		}
		if (plate4.tag != "empty" && Plate_4 == null)
		{
			plate4.tag = "empty";
		}
		StartCoroutine("generate_plate_movement");
	}

	private IEnumerator generate_plate_movement()
	{
		// Slot 1 needs no count, while slot n needs every earlier slot filled and plateCount_forth
		// above n-1. With a count of 1, slot 1 filled and slot 2 empty, no branch matches and the
		// invalid sound plays. A gap at slot 2 is refilled before any later slot.
		if (plate1.tag == "empty")
		{
			plate1.tag = "filled";
			// The new plate copies the slot's position and scale, is parented to this object, and
			// is named after its slot.
			Plate_1 = Instantiate(Plate_P) as GameObject;
			Plate_1.transform.position = plate1.transform.position;
			Plate_1.transform.localScale = plate1.transform.localScale;
			Plate_1.transform.parent = transform;
			Plate_1.name = "plate1";
			NewSoundController.Static.Play_platePlacing();
			StartCoroutine(plate_popUp(Plate_1, plate1));
		}
		else if (plate1.tag == "filled" && plate2.tag == "empty" && PlayerPrefs.GetInt("plateCount_forth") > 1)
		{
			plate2.tag = "filled";
			Plate_2 = Instantiate(Plate_P) as GameObject;
			Plate_2.transform.position = plate2.transform.position;
			Plate_2.transform.localScale = plate2.transform.localScale;
			Plate_2.transform.parent = transform;
			Plate_2.name = "plate2";
			NewSoundController.Static.Play_platePlacing();
			StartCoroutine(plate_popUp(Plate_2, plate2));
		}
		else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "empty" && PlayerPrefs.GetInt("plateCount_forth") > 2)
		{
			plate3.tag = "filled";
			Plate_3 = Instantiate(Plate_P) as GameObject;
			Plate_3.transform.position = plate3.transform.position;
			Plate_3.transform.localScale = plate3.transform.localScale;
			NewSoundController.Static.Play_platePlacing();
			Plate_3.transform.parent = transform;
			Plate_3.name = "plate3";
			StartCoroutine(plate_popUp(Plate_3, plate3));
		}
		else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "filled" && plate4.tag == "empty" && PlayerPrefs.GetInt("plateCount_forth") > 3)
		{
			plate4.tag = "filled";
			Plate_4 = Instantiate(Plate_P) as GameObject;
			Plate_4.transform.position = plate4.transform.position;
			Plate_4.transform.localScale = plate4.transform.localScale;
			NewSoundController.Static.Play_platePlacing();
			Plate_4.transform.parent = transform;
			Plate_4.name = "plate4";
			StartCoroutine(plate_popUp(Plate_4, plate4));
		}
		else
		{
			// Reached when every slot the count allows is already filled.
			NewSoundController.Static.Play_invalidItemTouch();
		}
		yield return new WaitForSeconds(0f);
		StopCoroutine("generate_plate_movement");
	}

	private void OnMouseDown()
	{
		chkEmptyField();
	}

	private void Start()
	{
		// These paths need the markers under an object named Plates_Parent. A missing marker
		// leaves its field null, so the first click throws.
		plate1 = GameObject.Find("Plates_Parent/plate1");
		plate2 = GameObject.Find("Plates_Parent/plate2");
		plate3 = GameObject.Find("Plates_Parent/plate3");
		plate4 = GameObject.Find("Plates_Parent/plate4");
		Plates_Parent = GameObject.Find("Plates_Parent");
	}

	/// <summary>
	/// At 0.08 s intervals it adds 0.05 to z twice and changes x by +0.01 and then -0.05, then
	/// snaps back to the slot's scale, so the pop leaves no lasting change.
	/// </summary>
	private IEnumerator plate_popUp(GameObject selected_plate, GameObject selectedParent)
	{
		yield return new WaitForSeconds(0.01f);
		selected_plate.transform.localScale = new Vector3(selected_plate.transform.localScale.x + 0.01f, selected_plate.transform.localScale.y, selected_plate.transform.localScale.z + 0.05f);
		yield return new WaitForSeconds(0.08f);
		selected_plate.transform.localScale = new Vector3(selected_plate.transform.localScale.x - 0.05f, selected_plate.transform.localScale.y, selected_plate.transform.localScale.z + 0.05f);
		yield return new WaitForSeconds(0.08f);
		selected_plate.transform.localScale = selectedParent.transform.localScale;
		StopCoroutine("plate_popUp");
	}
}
