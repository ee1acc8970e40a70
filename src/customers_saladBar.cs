/*
 * Runs one customer seat at the salad bar: it counts the tagged items in the seat's "order" child,
 * drains a patience bar over time, and settles the customer when every item is served, when the
 * bar runs out, or when the level times out. Each frame, Update counts the order once, recounts
 * pending items through chkRemainingItems, and checks the settlement paths. chkAmount prices the
 * items tagged "ordered" according to how much patience is left. Settlement marks the matching
 * customer_generator_saladBar slot "customerDone" and shows a detached payment object, or marks
 * the slot "empty" when nothing was earned. Byte flags gate each step so it fires once rather than
 * every frame.
 */
using FlyingWormConsole3;
using System.Collections;
using UnityEngine;

/// <summary>
/// The GameObject must be named customer_1 to customer_4 to match a generator slot. It needs an
/// "order" child and a "customerPayment" child with a GUIText, and that payment child needs a "tip"
/// child with its own GUIText.
/// </summary>
public class customers_saladBar : MonoBehaviour {

    /// <summary>
    /// Shared across every customer instance; the level loader sets it back to 0 when a level
    /// starts, so it counts the level's served customers.
    /// </summary>
    public static int customerServed = 0;
    private GameObject[] orderItems;
    /// <summary>
    /// Count of tagged children found when the order was first counted. chkAmount compares
    /// itemServed with it to decide whether customerServed rises.
    /// </summary>
    private int totalItem;
    /// <summary>
    /// After chkRemainingItems this is zero or minus the number of still-pending items, and zero
    /// triggers the full-service branch. Start seeds it with 2 so the first frame runs a recount.
    /// </summary>
    private int currentItem;
    /// <summary>
    /// 0 until the order has been counted, 1 while the customer waits, and 2 once the bar has run
    /// out and the customer has been settled.
    /// </summary>
    private byte oneTym = 0;
    /// <summary>
    /// 1 until the full-service branch has run, then 2. The time-out branch requires 1.
    /// </summary>
    private byte oneTym2 = 1;
    /// <summary>
    /// Set to 1 when the countdown coroutine starts. Nothing in this class resets it, Start
    /// included.
    /// </summary>
    private byte oneTym3 = 0;
    private byte oneTym4 = 0;
    /// <summary>
    /// Instance of the health bar prefab, parented under "order" so it hides whenever the order is
    /// hidden.
    /// </summary>
    private GameObject tymBar;
    private int itemServed;
    /// <summary>
    /// chkAmount adds to this value and never starts it from zero.
    /// </summary>
    private int totalAmount;
    private int tipAmount;
    private float maxTym = 100;
    /// <summary>
    /// Patience on a 0 to 100 scale. The coroutine lowers it and the bar shows currentTym / maxTym.
    /// </summary>
    public float currentTym = 100;
    private float redx = 1;
    public static int bonus_amount;
    private GameObject tymBar_tut;
    /// <summary>
    /// Divisor for each countdown tick. With 3, each 0.1 s tick removes 1/3, so a full bar takes
    /// 300 ticks, about 30 s of unpaused play.
    /// </summary>
    private float customerWaitingTime;
    private LeaderboardScript_New LSN;
    private itemPrices_saladBar ip;

    void Start() {
        // Both lookups require scene objects named "levelLoader" and "Engine" with these
        // components.
        ip = GameObject.Find("levelLoader").GetComponent<itemPrices_saladBar>();
        LSN = GameObject.Find("Engine").GetComponent<LeaderboardScript_New>();
        oneTym = 0;
        oneTym2 = 1;
        oneTym4 = 0;
        totalItem = 0;
        currentItem = 2;
        totalAmount = 0;
        itemServed = 0;
        maxTym = 100;
        tipAmount = 0;
        customerWaitingTime = 3;
        currentTym = 100;
        // The bar keeps its local scale, rotation and position under "order". Its z comes from the
        // customer's world z.
        tymBar = Instantiate(Resources.Load("HealthBar/BaseHealthBar"), Vector3.zero, Quaternion.identity) as GameObject;
        tymBar.transform.parent = gameObject.transform.FindChild("order").gameObject.transform;
        tymBar.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        tymBar.transform.localScale = new Vector3(2.0f, 2.0f, 2.0f);
        tymBar.transform.localPosition = new Vector3(0.55f, -1.03f, transform.position.z);
        // Kept hidden until Update sees the order active.
        tymBar.SetActive(false);
    }

    void Update() {
        // On level time-out a customer still waiting on a shown order pays once, but only when the
        // amount exceeds 8; a cheaper order is left as it is. oneTym4 keeps this from repeating
        // every frame.
        if (manager.isTimeOut && oneTym4 == 0 && currentTym > 0 && oneTym == 1 && oneTym2 == 1) {
            // chkAmount runs here with the patience left at the moment of time-out, so the price
            // range reflects that value.
            oneTym4 = 1;
            chkAmount();
            if (totalAmount > 8) {
                // Pays only while the generator still marks this seat's slot "filled".
                if (transform.name == "customer_1" && customer_generator_saladBar.customer1.tag == "filled") {
                    customer_generator_saladBar.customer1.tag = "customerDone";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                    GameObject payment = transform.FindChild("customerPayment").gameObject;
                    // Unparented so the payment no longer follows the customer's transform or
                    // active state, then renamed to the seat digit.
                    payment.transform.parent = null;
                    payment.transform.name = "1";
                    payment.GetComponent<GUIText>().text = totalAmount.ToString();
                    payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                    payment.SetActive(true);
                }
                else if (transform.name == "customer_2" && customer_generator_saladBar.customer2.tag == "filled") {
                    customer_generator_saladBar.customer2.tag = "customerDone";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                    GameObject payment = transform.FindChild("customerPayment").gameObject;
                    payment.transform.parent = null;
                    payment.GetComponent<GUIText>().text = totalAmount.ToString();
                    payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                    payment.transform.name = "2";
                    payment.SetActive(true);
                }
                else if (transform.name == "customer_3" && customer_generator_saladBar.customer3.tag == "filled") {
                    customer_generator_saladBar.customer3.tag = "customerDone";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                    GameObject payment = transform.FindChild("customerPayment").gameObject;
                    payment.transform.parent = null;
                    payment.transform.name = "3";
                    payment.GetComponent<GUIText>().text = totalAmount.ToString();
                    payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                    payment.SetActive(true);
                }
                else if (transform.name == "customer_4" && customer_generator_saladBar.customer4.tag == "filled") {
                    customer_generator_saladBar.customer4.tag = "customerDone";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                    GameObject payment = transform.FindChild("customerPayment").gameObject;
                    payment.transform.parent = null;
                    payment.transform.name = "4";
                    payment.GetComponent<GUIText>().text = totalAmount.ToString();
                    payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                    payment.SetActive(true);
                }
            }
        }

        // tymBar is first activated further down in this same Update, so the countdown starts one
        // frame after the order appears.
        if (transform.FindChild("order").gameObject.activeSelf && oneTym3 == 0 && tymBar.activeSelf) {
            oneTym3 = 1;
            StartCoroutine("customerTymCounter");
        }

        if (transform.FindChild("order").gameObject.activeSelf) {
            tymBar.SetActive(true);
            if (tymBar != null) {
                if (currentTym>0) {
                    // For example, currentTym 40 of maxTym 100 gives redx 0.4, so the bar's first
                    // child shrinks to 40% height.
                    redx = currentTym / maxTym;
                    // GetComponentInChildren<Transform> returns the bar's own transform, because
                    // Unity checks the object itself first, so GetChild(0) is the bar's first
                    // child.
                    tymBar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1, redx, 1);
                }
                else if(currentTym <= 0 && oneTym == 1) {
                    // Setting 2 makes this branch run once. It also keeps the time-out branch,
                    // which needs oneTym == 1, from settling this customer again.
                    oneTym =2;
                    chkAmount();
                    // Nothing was served before the bar emptied, so the customer leaves without
                    // paying and the slot is freed for a new customer.
                    if (totalAmount == 0) {
                        PlayerPrefs.SetInt("loss_customerCount", PlayerPrefs.GetInt("loss_customerCount") + 1);
                        // Every 10th lost customer, when the isTestingId flag is set, the counter
                        // resets and the achievement is incremented by one.
                        if (PlayerPrefs.GetInt("loss_customerCount") >= 10 && PlayerPrefsX.GetBool("isTestingId")) {
                            PlayerPrefs.SetInt("loss_customerCount", 0);
                            LSN.incrementAchievement("ACHIEVEMENT_ID_PLACEHOLDER", 1);
                        }
                        PlayerPrefs.SetInt("customer_leftCount", PlayerPrefs.GetInt("customer_leftCount") + 1);
                        if (transform.name == "customer_1") {
                            customer_generator_saladBar.customer1.tag = "empty";
                            transform.GetComponent<BoxCollider>().enabled = false;
                            transform.FindChild("order").gameObject.SetActive(false);
                        }
                        else if (transform.name == "customer_2") {
                            customer_generator_saladBar.customer2.tag = "empty";
                            transform.GetComponent<BoxCollider>().enabled = false;
                            transform.FindChild("order").gameObject.SetActive(false);
                        }
                        else if (transform.name == "customer_3") {
                            customer_generator_saladBar.customer3.tag = "empty";
                            transform.GetComponent<BoxCollider>().enabled = false;
                            transform.FindChild("order").gameObject.SetActive(false);
                        }
                        else if (transform.name == "customer_4") {
                            customer_generator_saladBar.customer4.tag = "empty";
                            transform.GetComponent<BoxCollider>().enabled = false;
                            transform.FindChild("order").gameObject.SetActive(false);
                        }
                    }
                    else if (totalAmount != 0) {
                        PlayerPrefs.SetInt("loss_customerCount", PlayerPrefs.GetInt("loss_customerCount") + 1);
                        NewSoundController.Static.Play_clientPay();
                        if (transform.name == "customer_1") {
                            customer_generator_saladBar.customer1.tag = "customerDone";
                            transform.GetComponent<BoxCollider>().enabled = false;
                            transform.FindChild("order").gameObject.SetActive(false);
                            GameObject payment = transform.FindChild("customerPayment").gameObject;
                            payment.transform.parent = null;
                            payment.transform.name = "1";
                            payment.GetComponent<GUIText>().text = totalAmount.ToString();
                            payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                            payment.SetActive(true);
                        }
                        else if (transform.name == "customer_2") {
                            customer_generator_saladBar.customer2.tag = "customerDone";
                            transform.GetComponent<BoxCollider>().enabled = false;
                            transform.FindChild("order").gameObject.SetActive(false);
                            GameObject payment = transform.FindChild("customerPayment").gameObject;
                            payment.transform.parent = null;
                            payment.GetComponent<GUIText>().text = totalAmount.ToString();
                            payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                            payment.transform.name = "2";
                            payment.SetActive(true);
                        }
                        else if (transform.name == "customer_3") {
                            customer_generator_saladBar.customer3.tag = "customerDone";
                            transform.GetComponent<BoxCollider>().enabled = false;
                            transform.FindChild("order").gameObject.SetActive(false);
                            GameObject payment = transform.FindChild("customerPayment").gameObject;
                            payment.transform.parent = null;
                            payment.transform.name = "3";
                            payment.GetComponent<GUIText>().text = totalAmount.ToString();
                            payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                            payment.SetActive(true);
                        }
                        else if (transform.name == "customer_4") {
                            customer_generator_saladBar.customer4.tag = "customerDone";
                            transform.GetComponent<BoxCollider>().enabled = false;
                            transform.FindChild("order").gameObject.SetActive(false);
                            GameObject payment = transform.FindChild("customerPayment").gameObject;
                            payment.transform.parent = null;
                            payment.transform.name = "4";
                            payment.GetComponent<GUIText>().text = totalAmount.ToString();
                            payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                            payment.SetActive(true);
                        }
                    }
                }
            }
        }

        // The loop runs in one frame, so every tagged child is counted before oneTym becomes 1.
        // For example, three tagged children give totalItem 3 and currentItem 3. If no child is
        // tagged, the count is repeated on the next frame.
        if (transform.FindChild("order").gameObject.activeSelf && oneTym == 0) {
            foreach (Transform child in gameObject.transform.FindChild("order").gameObject.transform) {
                if (child.transform.tag != "Untagged") {
                    totalItem++;
                    currentItem = totalItem;
                    oneTym = 1;
                }
            }
        }

        // Recounts pending items each frame until none remain. currentItem then stays 0 until the
        // order is counted again.
        if (currentItem != 0) {
            chkRemainingItems();
        }
        else if (currentItem == 0 && transform.FindChild("order").gameObject.activeSelf && totalItem != 0 && oneTym2 == 1) {
            // The countdown was started by name, and StopCoroutine with a string only stops
            // coroutines started that way.
            StopCoroutine("customerTymCounter");
            oneTym2 = 2;
            PlayerPrefs.SetInt("customer_serveCount", PlayerPrefs.GetInt("customer_serveCount") + 1);
            // Every 10th fully served customer, when the isTestingId flag is set, the counter
            // resets and the achievement is reported.
            if (PlayerPrefs.GetInt("customer_serveCount") >= 10 && PlayerPrefsX.GetBool("isTestingId")) {
                PlayerPrefs.SetInt("customer_serveCount", 0);
                LSN.reportAchievement("achievement_perfect_chef");
            }
            chkAmount();
            // Every item is done but none carries the "ordered" tag that chkAmount prices, so the
            // slot is freed with no payment.
            if (totalAmount == 0) {
                if (transform.name == "customer_1") {
                    customer_generator_saladBar.customer1.tag = "empty";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                }
                else if (transform.name == "customer_2") {
                    customer_generator_saladBar.customer2.tag = "empty";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                }
                else if (transform.name == "customer_3") {
                    customer_generator_saladBar.customer3.tag = "empty";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                }
                else if (transform.name == "customer_4") {
                    customer_generator_saladBar.customer4.tag = "empty";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                }
            }
            else if (totalAmount != 0) {
                if (transform.name == "customer_1") {
                    customer_generator_saladBar.customer1.tag = "customerDone";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                    GameObject payment = transform.FindChild("customerPayment").gameObject;
                    payment.transform.parent = null;
                    payment.transform.name = "1";
                    payment.GetComponent<GUIText>().text = totalAmount.ToString();
                    payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                    payment.SetActive(true);
                }
                else if (transform.name == "customer_2") {
                    customer_generator_saladBar.customer2.tag = "customerDone";
                    transform.GetComponent<BoxCollider>().enabled = false;
                    transform.FindChild("order").gameObject.SetActive(false);
                    GameObject payment = transform.FindChild("customerPayment").gameObject;
                    payment.transform.parent = null;
                    payment.transform.name = "2";
                    payment.GetComponent<GUIText>().text = totalAmount.ToString();
                    payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                    payment.SetActive(true);
                }
                else if (transform.name == "customer_3") {
                    customer_generator_saladBar.customer3.tag = "customerDone";
                    transform.FindChild("order").gameObject.SetActive(false);
                    transform.GetComponent<BoxCollider>().enabled = false;
                    GameObject payment = transform.FindChild("customerPayment").gameObject;
                    payment.transform.parent = null;
                    payment.transform.name = "3";
                    payment.GetComponent<GUIText>().text = totalAmount.ToString();
                    payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                    payment.SetActive(true);
                }
                else if (transform.name == "customer_4") {
                    customer_generator_saladBar.customer4.tag = "customerDone";
                    transform.FindChild("order").gameObject.SetActive(false);
                    transform.GetComponent<BoxCollider>().enabled = false;
                    GameObject payment = transform.FindChild("customerPayment").gameObject;
                    payment.transform.parent = null;
                    payment.transform.name = "4";
                    payment.GetComponent<GUIText>().text = totalAmount.ToString();
                    payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
                    payment.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Sets currentItem to minus the number of order children still waiting. For example, two
    /// pending children give -2, and none gives 0.
    /// </summary>
    private void chkRemainingItems() {
        currentItem = 0;
        foreach (Transform child in gameObject.transform.FindChild("order").gameObject.transform) {
            // A tag containing "order" but not "ordered" marks an item that is still pending.
            // Untagged children and children tagged "ordered" are skipped.
            if (child.transform.tag.Contains("order") && !child.transform.tag.Contains("ordered")) {
                currentItem--;
            }
        }
    }

    /// <summary>
    /// Prices the served items using a range picked from the remaining patience, and counts the
    /// customer in customerServed when every counted item was served.
    /// </summary>
    private void chkAmount() {
        int range = 0;
        // For example, currentTym 65 falls between 50 and 80 and selects range 1. Patience below
        // 50 selects range 2.
        if (currentTym >= 80) {
            range = 0;
        }
        else if (currentTym < 80 && currentTym >= 50) {
            range = 1;
        }
        else if (currentTym < 50) {
            range = 2;
        }
        foreach (Transform child in gameObject.transform.FindChild("order").gameObject.transform) {
            if (child.transform.tag == "ordered") {
                itemServed++;
                // Each served item earns a flat 15 plus the itemPrices_saladBar price for its name
                // and range. Two served items in range 0 earn 30 plus both prices.
                totalAmount += 15;
                totalAmount += ip.itemPRICES(child.transform.name, range);
            }
        }
        // itemServed accumulates across calls, so this test depends on how many times chkAmount
        // has run for this customer.
        if (itemServed == totalItem) {
            customerServed++;
        }
    }

    /// <summary>
    /// Lowers patience once every 0.1 s by rescheduling itself, until currentTym reaches 0 or it is
    /// stopped by name.
    /// </summary>
    IEnumerator customerTymCounter() {
        yield return new WaitForSeconds(0.1f);
        if (currentTym > 0) {
            // While the in-game store is open or the tutorial is active, patience does not drop,
            // but the loop keeps scheduling itself so the countdown resumes afterwards.
            if (!loadLevels_saladBar.isStoreOpenInGamePlay && !PlayerPrefsX.GetBool("isTutorialActive")) {
                currentTym -= (1 / customerWaitingTime);
            }
            StartCoroutine("customerTymCounter");
        }
        else {
            StopCoroutine("customerTymCounter");
        }
    }
}
