/*
 * Restores which fourth-area shop items are unlocked when the scene starts, reading saved flags
 * through PlayerPrefs and the PlayerPrefsX helper. Each bought item is shown and its lock overlay
 * hidden, and each unbought one the reverse. Saved counts for pots, pizza bases and plates unlock
 * the first N slots of their arrays. Before any of this, the pizza machine flag and the pizza
 * count are brought into line with each other. Every array must hold at least as many entries as
 * the indices used here, or Start throws.
 */
using UnityEngine;

public class hideItems_forth : MonoBehaviour {
    public GameObject tea2Data;
    public GameObject[] boilers;
    public GameObject[] mainTopping;
    public GameObject[] mainToppingLock;
    public GameObject[] pizzaToping;
    public GameObject[] pizzaTopingLock;
    public GameObject[] mainFood;
    public GameObject pizzalock;
    public GameObject pizzaData;
    public GameObject[] pizzaBaseLock;
    public GameObject[] plateLock;

    // Use this for initialization
    private void Start() {

        // A saved pizza count above zero implies the machine is owned, so the flag is set to
        // match.
        if (PlayerPrefs.GetInt("pizza_count_forth") > 0)
        {
            PlayerPrefsX.SetBool("ispizzaMachine_Bought_forth", true); 
        }

        // This is the reverse repair: an owned machine with no saved count gets one base, so the
        // pizza base switch below unlocks at least the first slot.
        if (PlayerPrefsX.GetBool("ispizzaMachine_Bought_forth") && PlayerPrefs.GetInt("pizza_count_forth")==0)
        {
            PlayerPrefs.SetInt("pizza_count_forth", 1); 
        }
        // mainTopping and mainToppingLock are paired by index. These four blocks need both arrays
        // to hold at least four entries.
        if (PlayerPrefsX.GetBool("isTopping1Bought_forth")) {
            mainTopping[0].SetActive(true);
            mainToppingLock[0].SetActive(false);
        }
        else {
            mainTopping[0].SetActive(false);
            mainToppingLock[0].SetActive(true);
        }

        if (PlayerPrefsX.GetBool("isTopping2Bought_forth")) {
            mainTopping[1].SetActive(true);
            mainToppingLock[1].SetActive(false);
        }
        else {
            mainTopping[1].SetActive(false);
            mainToppingLock[1].SetActive(true);
        }

        if (PlayerPrefsX.GetBool("isTopping3Bought_forth")) {
            mainTopping[2].SetActive(true);
            mainToppingLock[2].SetActive(false);
        }
        else {
            mainTopping[2].SetActive(false);
            mainToppingLock[2].SetActive(true);
        }

        if (PlayerPrefsX.GetBool("isTopping4Bought_forth")) {
            mainTopping[3].SetActive(true);
            mainToppingLock[3].SetActive(false);
        }
        else {
            mainTopping[3].SetActive(false);
            mainToppingLock[3].SetActive(true);
        }




        // second food items

        if (PlayerPrefsX.GetBool("isfood2Bought_forth")) {
            // mainFood is offset from the key names: index 0 is food 2 and index 1 is food 3.
            // These items have no lock objects.
            mainFood[0].SetActive(true);
        }
        else
        {
            mainFood[0].SetActive(false);
        }

        if (PlayerPrefsX.GetBool("isfood3Bought_forth")) {
            mainFood[1].SetActive(true);
        }
        else
        {
            mainFood[1].SetActive(false);
        }



        // pizza
        if (PlayerPrefsX.GetBool("ispizzaTop1_Bought_forth")) {
            pizzaToping[0].SetActive(true);
            pizzaTopingLock[0].SetActive(false);
        }
        else {
            pizzaToping[0].SetActive(false);
            pizzaTopingLock[0].SetActive(true);
        }

        if (PlayerPrefsX.GetBool("ispizzaTop2_Bought_forth")) {
            pizzaToping[1].SetActive(true);
            pizzaTopingLock[1].SetActive(false);
        }
        else {
            pizzaToping[1].SetActive(false);
            pizzaTopingLock[1].SetActive(true);
        }

        if (PlayerPrefsX.GetBool("ispizzaTop3_Bought_forth")) {
            pizzaToping[2].SetActive(true);
            pizzaTopingLock[2].SetActive(false);
        }
        else {
            pizzaToping[2].SetActive(false);
            pizzaTopingLock[2].SetActive(true);
        }




        // This is read after the repair above, so a positive pizza_count_forth always shows the
        // pizza data rather than the lock.
        if (PlayerPrefsX.GetBool("ispizzaMachine_Bought_forth")) {
            pizzalock.SetActive(false);
            pizzaData.SetActive(true);
        }
        else {
            pizzalock.SetActive(true);
            pizzaData.SetActive(false);
        }



        // Only a count of exactly 1 hides the second tea station's data. A count of 0, 2 or any
        // other value shows it.
        if (PlayerPrefs.GetInt("tea_count_forth") == 1) {
            tea2Data.SetActive(false);
        }
        else {
            tea2Data.SetActive(true);
        }

        // Counts outside 1 to 3, including the default 0, match no case and leave the boilers as
        // they were set up in the scene.
        switch (PlayerPrefs.GetInt("potCount_forth")) {

            case 1:
                boilers[0].SetActive(true);
                boilers[1].SetActive(false);
                boilers[2].SetActive(false);
                break;
            case 2:
                boilers[0].SetActive(true);
                boilers[1].SetActive(true);
                boilers[2].SetActive(false);
                break;
            case 3:
                boilers[0].SetActive(true);
                boilers[1].SetActive(true);
                boilers[2].SetActive(true);
                break;
        }

        // This follows the same pattern for pizza bases, but these objects are locks. For example,
        // a count of 2 turns off locks 0 and 1 and leaves lock 2 on.
        switch (PlayerPrefs.GetInt("pizza_count_forth")) {

            case 1:
                pizzaBaseLock[0].SetActive(false);
                pizzaBaseLock[1].SetActive(true);
                pizzaBaseLock[2].SetActive(true);
                break;
            case 2:
                pizzaBaseLock[0].SetActive(false);
                pizzaBaseLock[1].SetActive(false);
                pizzaBaseLock[2].SetActive(true);
                break;
            case 3:
                pizzaBaseLock[0].SetActive(false);
                pizzaBaseLock[1].SetActive(false);
                pizzaBaseLock[2].SetActive(false);
                break;
        }


        // There are four plate slots, and a count of N clears the first N locks. For example, 3
        // leaves only plateLock[3] on. Values outside 1 to 4 change nothing.
        switch (PlayerPrefs.GetInt("plateCount_forth")) {

            case 1:
                plateLock[0].SetActive(false);
                plateLock[1].SetActive(true);
                plateLock[2].SetActive(true);
                plateLock[3].SetActive(true);
                break;
            case 2:
                plateLock[0].SetActive(false);
                plateLock[1].SetActive(false);
                plateLock[2].SetActive(true);
                plateLock[3].SetActive(true);
                break;
            case 3:
                plateLock[0].SetActive(false);
                plateLock[1].SetActive(false);
                plateLock[2].SetActive(false);
                plateLock[3].SetActive(true);
                break;
            case 4:
                plateLock[0].SetActive(false);
                plateLock[1].SetActive(false);
                plateLock[2].SetActive(false);
                plateLock[3].SetActive(false);
                break;
        }
    }
}
