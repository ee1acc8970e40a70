/*
 * Spawns a juice object at one of two tappable tea stations when the player taps a station that
 * the saved "tea_count_forth" value has unlocked. OnMouseDown checks the tapped object's own name
 * and the count, then hands off to the matching generate method. That method marks the station
 * "filled", instantiates the prefab at the station's "place" child under "level_1", and turns on
 * the station's animation and handle children. Awake finds the stations by scene name, so objects
 * named "tea_place1" and "tea_place2" must exist when this script loads.
 */
using UnityEngine;

public class coffee_tea_generate_forth : MonoBehaviour {

    private GameObject tea_place1;
    private GameObject tea_place2;
    private GameObject tea_place3;

    private GameObject tea1;
    private GameObject tea2;
    private GameObject tea3;

    /// <summary>
    /// Prefabs assigned in the Inspector: juice1_p spawns at station 1 and juice2_p at station 2.
    /// </summary>
    public GameObject juice1_p;
    public GameObject juice2_p;

    private void Awake() {
        tea_place1 = GameObject.Find("tea_place1");
        tea_place2 = GameObject.Find("tea_place2");
    }

    private void OnMouseDown() {
        // The count works as a minimum: 1 unlocks only the first station and 2 or more unlock
        // both. With the key absent GetInt returns 0, so no tap does anything.
        if (transform.name == "tea_place1" && PlayerPrefs.GetInt("tea_count_forth") >= 1) {
            generate_tea1_onTap();
        }
        if (transform.name == "tea_place2" && PlayerPrefs.GetInt("tea_count_forth") >= 2) {
            generate_tea2_onTap();
        }
    }

    private void generate_tea1_onTap() {
        // A station still tagged "filled" whose spawned object has been destroyed is reset here,
        // so it can be used again. While tea1 still exists, taps do nothing.
        if (tea_place1.tag != "empty" && tea1 == null) {
            tea_place1.tag = "empty";
        }
        if (tea_place1.tag == "empty") {
            tea_place1.transform.FindChild("tea_anim").gameObject.SetActive(true);
            tea_place1.tag = "filled";

            tea1 = Instantiate(juice1_p) as GameObject;
            tea1.transform.position = tea_place1.transform.FindChild("place").transform.position;
            tea1.transform.localScale = tea_place1.transform.localScale;
            tea1.transform.name = "juice1";
            // The spawned object is parented under "level_1" rather than under the station, but it
            // copies the station's scale.
            tea1.transform.parent = GameObject.Find("level_1").transform;
            tea_place1.transform.FindChild("moving_layer").GetComponent<Animator>().enabled = true;

            tea_place1.transform.FindChild("handle_on").gameObject.SetActive(true);
            tea_place1.transform.FindChild("handle_off").gameObject.SetActive(false);
        }
    }

    private void generate_tea2_onTap() {
        if (tea_place2.tag != "empty" && tea2 == null) {
            tea_place2.tag = "empty";
        }
        if (tea_place2.tag == "empty") {
            tea_place2.transform.FindChild("tea_anim").gameObject.SetActive(true);
            tea_place2.tag = "filled";

            tea2 = Instantiate(juice2_p) as GameObject;
            tea2.transform.position = tea_place2.transform.FindChild("place").transform.position;
            tea2.transform.localScale = tea_place2.transform.localScale;
            tea2.transform.name = "juice2";
            tea2.transform.parent = GameObject.Find("level_1").transform;
            tea_place2.transform.FindChild("moving_layer").GetComponent<Animator>().enabled = true;
            tea_place2.transform.FindChild("handle_on").gameObject.SetActive(true);
            tea_place2.transform.FindChild("handle_off").gameObject.SetActive(false);
        }
    }
}
