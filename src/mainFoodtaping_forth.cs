/*
 * Puts a base food into the first free boiling pot when a food object is clicked. OnMouseDown
 * picks a handler by this object's name. Each handler first calls chk_emptyPlace, which re-marks a
 * pot as "empty" when all its slots are null. It then fills pot 1, 2 or 3 in that order, limited
 * by potCount_forth in PlayerPrefs. The nine static slots are shared by every instance of this
 * script, so all clicked objects see the same occupancy, while each pot's tag records whether it
 * is "empty" or "filled".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mainFoodtaping_forth : MonoBehaviour {
    /// <summary>
    /// The tags on these objects are the occupancy flags that every handler below reads and sets.
    /// </summary>
    GameObject pot1, pot2, pot3;
    /// <summary>
    /// Slots are named food, then pot: food21 is food2 in pot1. Unity's overloaded == makes a
    /// destroyed object compare equal to null, so a slot counts as free again once its food object
    /// is destroyed.
    /// </summary>
    public static GameObject food11, food12, food13, food21, food22, food23, food31, food32, food33;
    /// <summary>
    /// The handler chosen by this object's name decides which of the three is spawned, so the
    /// object named food1 needs food1_p assigned.
    /// </summary>
    public GameObject food1_p, food2_p, food3_p;     //해당 음식의 프리팹

    // Use this for initialization
    void Start () {
        pot1 = GameObject.Find("boilingPot/pot1");
        pot2 = GameObject.Find("boilingPot/pot2");
        pot3 = GameObject.Find("boilingPot/pot3");
    }

    /// <summary>
    /// Unity calls this only for an object with a collider. The name must be exactly food1, food2
    /// or food3; any other name does nothing.
    /// </summary>
    void OnMouseDown()
    {
        
        if (transform.name == "food1")
            chkFood1_place();
        else if (transform.name == "food2")
            chkFood2_place();
        else if (transform.name == "food3")
            chkFood3_place();
    }

    /// <summary>
    /// This only ever sets tags to "empty", never to "filled". A pot is freed when all three foods
    /// that could occupy it are null.
    /// </summary>
    void chk_emptyPlace() //비어있는곳 찾는 함수
    {
        // Pot 1 is checked whatever potCount_forth holds; the count only gates pots 2 and 3.
        if (pot1.tag != "empty" && food11 == null && food21 == null && food31 == null) pot1.tag = "empty";
        // The count test comes first, so the && short-circuits and pot2 is not read while fewer
        // than two pots are in use.
        if (PlayerPrefs.GetInt("potCount_forth") >= 2 && pot2.tag != "empty" && food12 == null && food22 == null && food32 == null) pot2.tag = "empty";
        if (PlayerPrefs.GetInt("potCount_forth") >= 3 && pot3.tag != "empty" && food13 == null && food23 == null && food33 == null) pot3.tag = "empty";
    }

    /// <summary>
    /// Calling chk_emptyPlace first matters: without it, a pot whose food was destroyed would keep
    /// its "filled" tag and never take new food.
    /// </summary>
    void chkFood1_place()
    {
        chk_emptyPlace();
        // With potCount_forth at 0, even an empty pot 1 is skipped, and no branch runs.
        if (PlayerPrefs.GetInt("potCount_forth") >= 1 && pot1.tag == "empty")
        {
            pot1.tag = "filled";
            // Storing the new object in food11 keeps pot1 counted as occupied on later
            // chk_emptyPlace calls.
            food11 = Instantiate(food1_p) as GameObject;
            // The position is set before parenting; assigning transform.parent keeps the world
            // position, so the food stays on the pot's place marker.
            food11.transform.position = pot1.transform.FindChild("place").transform.position;
            // Instantiate appends "(Clone)" to the name, so the name is reset to the plain food
            // name.
            food11.transform.name = "food1";
            food11.transform.parent = GameObject.Find("level_1").transform;
            food11.transform.localScale = pot1.transform.FindChild("place").transform.localScale;
            // Copying the marker's sorting order draws the food at the same order as the pot's
            // place sprite.
            food11.GetComponent<SpriteRenderer>().sortingOrder = pot1.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
            // Turns on the full burn and boiling animations for this pot and turns off their low
            // versions.
            pot1.transform.FindChild("burn_anim").gameObject.SetActive(true);
            pot1.transform.FindChild("boiling_anim").gameObject.SetActive(true);
            pot1.transform.FindChild("burn_anim_low").gameObject.SetActive(false);
            pot1.transform.FindChild("boiling_anim_low").gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("potCount_forth") >= 2 && pot1.tag != "empty" && pot2.tag == "empty")
        {
            pot2.tag = "filled";
            food12 = Instantiate(food1_p) as GameObject;
            food12.transform.position = pot2.transform.FindChild("place").transform.position;
            food12.transform.name = "food1";
            food12.transform.parent = GameObject.Find("level_1").transform;
            food12.transform.localScale = pot2.transform.FindChild("place").transform.localScale;
            food12.GetComponent<SpriteRenderer>().sortingOrder = pot2.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
            pot2.transform.FindChild("burn_anim").gameObject.SetActive(true);
            pot2.transform.FindChild("boiling_anim").gameObject.SetActive(true);
            pot2.transform.FindChild("burn_anim_low").gameObject.SetActive(false);
            pot2.transform.FindChild("boiling_anim_low").gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("potCount_forth") >= 3 && pot1.tag != "empty" && pot2.tag != "empty" && pot3.tag == "empty")
        {
            pot3.tag = "filled";
            food13 = Instantiate(food1_p) as GameObject;
            food13.transform.position = pot3.transform.FindChild("place").transform.position;
            food13.transform.name = "food1";
            food13.transform.parent = GameObject.Find("level_1").transform;
            food13.transform.localScale = pot3.transform.FindChild("place").transform.localScale;
            food13.GetComponent<SpriteRenderer>().sortingOrder = pot3.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
            pot3.transform.FindChild("burn_anim").gameObject.SetActive(true);
            pot3.transform.FindChild("boiling_anim").gameObject.SetActive(true);
            pot3.transform.FindChild("burn_anim_low").gameObject.SetActive(false);
            pot3.transform.FindChild("boiling_anim_low").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The placement is the same as in chkFood1_place, but it spawns food2_p into the food2 slots,
    /// which chk_emptyPlace checks for the same pots.
    /// </summary>
    void chkFood2_place()
    {
        chk_emptyPlace();
        if (PlayerPrefs.GetInt("potCount_forth") >= 1 && pot1.tag == "empty")
        {
            pot1.tag = "filled";
            food21 = Instantiate(food2_p) as GameObject;
            food21.transform.position = pot1.transform.FindChild("place").transform.position;
            food21.transform.name = "food2";
            food21.transform.parent = GameObject.Find("level_1").transform;
            food21.transform.localScale = pot1.transform.FindChild("place").transform.localScale;
            food21.GetComponent<SpriteRenderer>().sortingOrder = pot1.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
            pot1.transform.FindChild("burn_anim").gameObject.SetActive(true);
            pot1.transform.FindChild("boiling_anim").gameObject.SetActive(true);
            pot1.transform.FindChild("burn_anim_low").gameObject.SetActive(false);
            pot1.transform.FindChild("boiling_anim_low").gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("potCount_forth") >= 2 && pot1.tag != "empty" && pot2.tag == "empty")
        {
            pot2.tag = "filled";
            food22 = Instantiate(food2_p) as GameObject;
            food22.transform.position = pot2.transform.FindChild("place").transform.position;
            food22.transform.name = "food2";
            food22.transform.parent = GameObject.Find("level_1").transform;
            food22.transform.localScale = pot2.transform.FindChild("place").transform.localScale;
            food22.GetComponent<SpriteRenderer>().sortingOrder = pot2.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
            pot2.transform.FindChild("burn_anim").gameObject.SetActive(true);
            pot2.transform.FindChild("boiling_anim").gameObject.SetActive(true);
            pot2.transform.FindChild("burn_anim_low").gameObject.SetActive(false);
            pot2.transform.FindChild("boiling_anim_low").gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("potCount_forth") >= 3 && pot1.tag != "empty" && pot2.tag != "empty" && pot3.tag == "empty")
        {
            pot3.tag = "filled";
            food23 = Instantiate(food2_p) as GameObject;
            food23.transform.position = pot3.transform.FindChild("place").transform.position;
            food23.transform.name = "food2";
            food23.transform.parent = GameObject.Find("level_1").transform;
            food23.transform.localScale = pot3.transform.FindChild("place").transform.localScale;
            food23.GetComponent<SpriteRenderer>().sortingOrder = pot3.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
            pot3.transform.FindChild("burn_anim").gameObject.SetActive(true);
            pot3.transform.FindChild("boiling_anim").gameObject.SetActive(true); pot3.transform.FindChild("burn_anim_low").gameObject.SetActive(false);
            pot3.transform.FindChild("boiling_anim_low").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The placement is the same again, with food3_p and the food3 slots.
    /// </summary>
    void chkFood3_place()
    {
        chk_emptyPlace();
        if (PlayerPrefs.GetInt("potCount_forth") >= 1 && pot1.tag == "empty")
        {
            pot1.tag = "filled";
            food31 = Instantiate(food3_p) as GameObject;
            food31.transform.position = pot1.transform.FindChild("place").transform.position;
            food31.transform.name = "food3";
            food31.transform.parent = GameObject.Find("level_1").transform;
            food31.transform.localScale = pot1.transform.FindChild("place").transform.localScale;
            food31.GetComponent<SpriteRenderer>().sortingOrder = pot1.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
            pot1.transform.FindChild("burn_anim").gameObject.SetActive(true);
            pot1.transform.FindChild("boiling_anim").gameObject.SetActive(true);
            pot1.transform.FindChild("burn_anim_low").gameObject.SetActive(false);
            pot1.transform.FindChild("boiling_anim_low").gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("potCount_forth") >= 2 && pot1.tag != "empty" && pot2.tag == "empty")
        {
            pot2.tag = "filled";
            food32 = Instantiate(food3_p) as GameObject;
            food32.transform.position = pot2.transform.FindChild("place").transform.position;
            food32.transform.name = "food3";
            food32.transform.parent = GameObject.Find("level_1").transform;
            food32.transform.localScale = pot2.transform.FindChild("place").transform.localScale;
            food32.GetComponent<SpriteRenderer>().sortingOrder = pot2.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
            pot2.transform.FindChild("burn_anim").gameObject.SetActive(true);
            pot2.transform.FindChild("boiling_anim").gameObject.SetActive(true);
            pot2.transform.FindChild("burn_anim_low").gameObject.SetActive(false);
            pot2.transform.FindChild("boiling_anim_low").gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("potCount_forth") >= 3 && pot1.tag != "empty" && pot2.tag != "empty" && pot3.tag == "empty")
        {
            pot3.tag = "filled";
            food33 = Instantiate(food3_p) as GameObject;
            food33.transform.position = pot3.transform.FindChild("place").transform.position;
            food33.transform.name = "food3";
            food33.transform.parent = GameObject.Find("level_1").transform;
            food33.transform.localScale = pot3.transform.FindChild("place").transform.localScale;
            food33.GetComponent<SpriteRenderer>().sortingOrder = pot3.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
            pot3.transform.FindChild("burn_anim").gameObject.SetActive(true);
            pot3.transform.FindChild("boiling_anim").gameObject.SetActive(true);
            pot3.transform.FindChild("burn_anim_low").gameObject.SetActive(false);
            pot3.transform.FindChild("boiling_anim_low").gameObject.SetActive(false);
        }
    }
}
