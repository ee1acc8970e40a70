/*
 * Keeps each bought candy bowl stocked: every frame the bowl uses its own object name to look up
 * the saved bought flag and remaining count for its candy. While the candy is bought and the count
 * is above zero, one candy instance is kept as a child at the bowl's position and the filled
 * sprite is shown. Once the count is zero or less the empty sprite is shown, and an unbought candy
 * leaves the bowl unchanged.
 */
using UnityEngine;

public class puddingGenerator_saladBar : MonoBehaviour {
	private GameObject candy1;
	private GameObject candy2;
	private GameObject candy3;
	public GameObject candy1_P;
	public GameObject candy2_P;
	public GameObject candy3_P;
	public Sprite candy1_empty;
	public Sprite candy2_empty;
	public Sprite candy3_empty;
	public Sprite candy1_fill;
	public Sprite candy2_fill;
	public Sprite candy3_fill;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A bowl named none of the three candy bowls does nothing here.
		if(gameObject.name == "candy1_Bowl")
		{
			if((PlayerPrefsX.GetBool("isCandy1_Bought_saladBar")) && (PlayerPrefs.GetInt("isCandy1_count_saladBar"))>0)
			{
				generatecandy1(); 
				gameObject.GetComponent<SpriteRenderer>().sprite = candy1_fill;
			}
			else if((PlayerPrefsX.GetBool("isCandy1_Bought_saladBar")) && (PlayerPrefs.GetInt("isCandy1_count_saladBar"))<=0)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = candy1_empty;
			}
		}
		if(gameObject.name == "candy2_Bowl")
		{
			if((PlayerPrefsX.GetBool("isCandy2_Bought_saladBar")==true) && (PlayerPrefs.GetInt("isCandy2_count_saladBar"))>0)
			{
				generatecandy2();  
				gameObject.GetComponent<SpriteRenderer>().sprite = candy2_fill;
			}
			else if((PlayerPrefsX.GetBool("isCandy2_Bought_saladBar")) && (PlayerPrefs.GetInt("isCandy2_count_saladBar"))<=0)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = candy2_empty;
			}
		}
		if(gameObject.name == "candy3_Bowl")
		{
			if((PlayerPrefsX.GetBool("isCandy3_Bought_saladBar")==true) && (PlayerPrefs.GetInt("isCandy3_count_saladBar"))>0)
			{
				generatecandy3();  
				gameObject.GetComponent<SpriteRenderer>().sprite = candy3_fill;
			}
			else if((PlayerPrefsX.GetBool("isCandy3_Bought_saladBar")) && (PlayerPrefs.GetInt("isCandy3_count_saladBar"))<=0)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = candy3_empty;
			}
		}
	}
	
	/// <summary>
	/// Spawns only when no instance exists. A destroyed Unity object compares equal to null, so a
	/// new candy appears on the frame after the previous one is destroyed, as long as the count
	/// stays positive.
	/// </summary>
	void generatecandy1()
	{
		if(candy1==null)
		{
			candy1 = Instantiate(candy1_P) as GameObject;
			candy1.transform.position = transform.position;
			candy1.transform.name = "candy1";
			candy1.transform.parent = this.transform;
		}
	}
	void generatecandy2()
	{
		if(candy2==null)
		{
			candy2 = Instantiate(candy2_P) as GameObject;
			candy2.transform.position = transform.position;
			candy2.transform.name = "candy2";
			candy2.transform.parent = this.transform;
		}
	}
	void generatecandy3()
	{
		if(candy3==null)
		{
			candy3 = Instantiate(candy3_P) as GameObject;
			candy3.transform.position = transform.position;
			candy3.transform.name = "candy3";
			candy3.transform.parent = this.transform;
		}
	}
}
