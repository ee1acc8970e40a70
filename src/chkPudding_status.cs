/*
 * Every frame, reads two saved counters from PlayerPrefs and sets this object's SpriteRenderer
 * sprite to show whether both candies, only the first, only the second, or neither is held.
 */
using UnityEngine;
using UnityEngine.UI;

public class chkPudding_status : MonoBehaviour {

	public Sprite candy1_img;		//れもん
	public Sprite candy2_img;		//あずき
	public Sprite candy12_img;		//レモンあずき
	public Sprite candy_notImg;		//0

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A key that was never saved reads as 0, so an unset counter counts as none, and negative
		// values also count as none.
		if (PlayerPrefs.GetInt("isCandy1_count_forth") > 0 && PlayerPrefs.GetInt("isCandy2_count_forth") > 0){
			this.gameObject.GetComponent<SpriteRenderer>().sprite = candy12_img;
		}else if (PlayerPrefs.GetInt("isCandy1_count_forth") > 0 && PlayerPrefs.GetInt("isCandy2_count_forth") <= 0){
			this.gameObject.GetComponent<SpriteRenderer>().sprite = candy1_img;
		}else if (PlayerPrefs.GetInt("isCandy1_count_forth") <= 0 && PlayerPrefs.GetInt("isCandy2_count_forth") > 0){
			this.gameObject.GetComponent<SpriteRenderer>().sprite = candy2_img;
		}else if (PlayerPrefs.GetInt("isCandy1_count_forth") <= 0 && PlayerPrefs.GetInt("isCandy2_count_forth") <= 0){
			this.gameObject.GetComponent<SpriteRenderer>().sprite = candy_notImg;
		}
	}
}
