using UnityEngine;
using System.Collections;

/// <summary>
/// Gives a button a brief pop when clicked.
/// </summary>
public class scale_in : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator scaleInOut()
	{
		yield return new WaitForSeconds(0f);
		// Enlarged by 3% horizontally and 4% vertically for 0.1 s, then back to normal size.
		transform.localScale = new Vector3(1.03f,1.04f,1f);
		yield return new WaitForSeconds(0.1f);
		transform.localScale = new Vector3(1f,1f,1f);

		StopCoroutine("scaleInOut");
	}

	void OnBtnClick()
	{
		StartCoroutine("scaleInOut");
	}
}
