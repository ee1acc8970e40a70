/*
 * Spawns customers into four counter slots and moves them for this level. In Start, four scene
 * anchors are found by name, and other scripts set each anchor's tag to "empty", "filled" or
 * "customerDone". Every frame, Update reads these tags to walk each spawned customer to its
 * anchor, show its order when it arrives, or walk it to an exit point and refill the slot. The
 * generate_customer coroutine staggers the first spawns. Each per-slot coroutine creates one
 * prefab at a random side entrance and sets its exit to the mirrored side. Static counters and
 * flags share progress with other scripts, and a level-complete or timeout flag stops all
 * spawning.
 */
using UnityEngine;
using System.Collections;

public class customer_generator_forth : MonoBehaviour
{

    /// <summary>
    /// Scene anchors marking where each slot's customer stands; their tag holds the slot state that
    /// other scripts and Update read and change.
    /// </summary>
    public static GameObject customer1;
    public static GameObject customer2;
    public static GameObject customer3;
    public static GameObject customer4;

    /// <summary>
    /// Spawned customer instances, one per slot; null means the slot has nobody on screen, which
    /// both Update and the spawn coroutines test.
    /// </summary>
    GameObject customer_1;
    GameObject customer_2;
    GameObject customer_3;
    GameObject customer_4;

    Vector3 initial_postion;
    int[] initial_x;

    /// <summary>
    /// Per-slot exit points: set to the spawn point, then mirrored in x, so a customer leaves on
    /// the side opposite to where it came in.
    /// </summary>
    Vector3 customerPos1;
    Vector3 customerPos2;
    Vector3 customerPos3;
    Vector3 customerPos4;
    public GameObject customerLeft_lbl;
    /// <summary>
    /// Customers spawned this round; compared with manager.totalCustomers both to cap spawning and
    /// to detect the end of the round.
    /// </summary>
    int currentNoOfCustomers;

    /// <summary>
    /// Next prefab number, kept in 1..10 and used as custPrefab[characterImgNo - 1], so custPrefab
    /// needs at least ten entries.
    /// </summary>
    public static int characterImgNo;
    int[] customerRandomeImg;

    GameObject dollar1;
    GameObject doll_anim;
    GameObject ovenAnim1;
    GameObject ovenAnim2;
    GameObject rawMaterial;
    //tutorial
    GameObject panelPizzaTut;
    GameObject rawMaterial2;
    GameObject tut_inGame;
    GameObject ice_Scoop;
    GameObject tymBar_tut;

    public static bool regenerateCustomers;
    public static int total_customer_generated;

    public GameObject[] custPrefab;

    public static bool allCustomersDone;

    static byte once = 1;
    static byte once2 = 1;
    void Start()
    {
        // Static fields keep their values across scene loads, so these are reset each time the
        // level starts.
        allCustomersDone = false;

        once = 1;
        once2 = 1;

        currentNoOfCustomers = 0;
        total_customer_generated = 0;
        regenerateCustomers = false;
        customerRandomeImg = new int[] {1,2,3,4,5,6,7,8,9,10};
        // Integer Random.Range excludes its upper bound, so the first prefab number is 1..9.
        characterImgNo = Random.Range(1,customerRandomeImg.Length);

        // Update dereferences these anchors every frame, so objects with these exact names must
        // exist in the scene.
        customer1 = GameObject.Find("customer3_1");
        customer2 = GameObject.Find("customer3_2");
        customer3 = GameObject.Find("customer3_3");
        customer4 = GameObject.Find("customer4");

        // Two entry x positions, one off each side of the screen.
        initial_x = new int[2]{-14,14};

        StartCoroutine("generate_customer");
    }

    // Update is called once per frame
    void Update()
    {
        // Once the level ends or time runs out, every spawner is stopped by name and any customers
        // still present are destroyed after one second.
        if (loadLevels_forth.isLevelComplete || manager.isTimeOut)
        {
            StopCoroutine("generate_customer");
            StopCoroutine("generate_customer1");
            StopCoroutine("generate_customer2");
            StopCoroutine("generate_customer3");
            StopCoroutine("generate_customer4");
            if (customer_1 != null)
                Destroy(customer_1, 1f);
            if (customer_2 != null)
                Destroy(customer_2, 1f);
            if (customer_3 != null)
                Destroy(customer_3, 1f);
            if (customer_4 != null)
                Destroy(customer_4, 1f);
        }
        
        // Wraps the prefab number back to 1 if it reaches 11, which keeps
        // custPrefab[characterImgNo - 1] in range.
        if (characterImgNo == 11)
            characterImgNo = 1;
        
        // Round end: every customer for the level has been counted and all four slots are empty.
        // Resetting the count means the condition no longer holds on the next frame.
        if (!loadLevels_forth.isLevelComplete && !manager.isTimeOut && currentNoOfCustomers == manager.totalCustomers  && customer_1 == null && customer_2 == null && customer_3 == null && customer_4 == null)
        {
            allCustomersDone = true;
            currentNoOfCustomers = 0;
        }
        
        // Customer movement and slot recycling run only while this flag is false.
        if (!loadLevels_forth.isStoreOpenInGamePlay)
        {
            // Slot state machine, repeated for slots 2 to 4. While the anchor is "filled", the
            // customer walks to it at 9 units per second and shows its order on arrival. While the
            // anchor is "empty" or "customerDone", the customer walks to its exit at 13 units per
            // second. If it reaches the exit while the anchor is "empty", it is destroyed and the
            // slot's spawner restarts.
            if (customer_1 != null)
            {
                if (customer_1.transform.position != customer1.transform.position & customer1.tag == "filled")
                {
                    // MoveTowards never overshoots, so the customer lands exactly on the anchor
                    // and the arrival branch can match; at 60 fps each step is 9/60 = 0.15 units.
                    customer_1.transform.position = Vector3.MoveTowards(customer_1.transform.position, customer1.transform.position, Time.deltaTime * 9);
                }
                else if (customer_1.transform.position == customer1.transform.position & customer1.tag == "filled")
                {
                    customer_1.transform.FindChild("order").gameObject.SetActive(true);
                }
                else if (customer1.tag == "empty" & customer_1.transform.position != customerPos1)
                {
                    customer_1.transform.position = Vector3.MoveTowards(customer_1.transform.position, customerPos1, Time.deltaTime * 13);
                }
                else if (customer1.tag == "empty" & customer_1.transform.position == customerPos1)
                {
                    // Destroy takes effect at the end of the frame. The restarted spawner waits at
                    // least one second before it tests customer_1, so by then the field already
                    // compares equal to null.
                    Destroy(customer_1, 0f);
                    StartCoroutine("generate_customer1");
                }
                else if (customer1.tag == "customerDone" & customer_1.transform.position != customerPos1)
                {
                    customer_1.transform.position = Vector3.MoveTowards(customer_1.transform.position, customerPos1, Time.deltaTime * 13);
                }
            }
            
            // Slot 2, same transitions and speeds as slot 1.
            if (customer_2 != null)
            {
                if (customer_2.transform.position != customer2.transform.position & customer2.tag == "filled")
                {
                    customer_2.transform.position = Vector3.MoveTowards(customer_2.transform.position, customer2.transform.position, Time.deltaTime * 9);
                }
                else if (customer_2.transform.position == customer2.transform.position & customer2.tag == "filled")
                {
                    customer_2.transform.FindChild("order").gameObject.SetActive(true);
                }
                else if (customer2.tag == "empty" & customer_2.transform.position != customerPos2)
                {
                    customer_2.transform.position = Vector3.MoveTowards(customer_2.transform.position, customerPos2, Time.deltaTime * 13);
                }
                else if (customer2.tag == "empty" & customer_2.transform.position == customerPos2)
                {
                    Destroy(customer_2, 0f);
                    StartCoroutine("generate_customer2");
                    
                }
                else if (customer2.tag == "customerDone" & customer_2.transform.position != customerPos2)
                {
                    customer_2.transform.position = Vector3.MoveTowards(customer_2.transform.position, customerPos2, Time.deltaTime * 13);
                }
            }
            // Slot 3, same transitions and speeds as slot 1.
            if (customer_3 != null)
            {
                if (customer_3.transform.position != customer3.transform.position & customer3.tag == "filled")
                {
                    customer_3.transform.position = Vector3.MoveTowards(customer_3.transform.position, customer3.transform.position, Time.deltaTime * 9);
                }
                else if (customer_3.transform.position == customer3.transform.position & customer3.tag == "filled")
                {
                    customer_3.transform.FindChild("order").gameObject.SetActive(true);
                }
                else if (customer3.tag == "empty" & customer_3.transform.position != customerPos3)
                {
                    customer_3.transform.position = Vector3.MoveTowards(customer_3.transform.position, customerPos3, Time.deltaTime * 13);
                }
                else if (customer3.tag == "empty" & customer_3.transform.position == customerPos3)
                {
                    Destroy(customer_3, 0f);
                    StartCoroutine("generate_customer3");
                    
                }
                else if (customer3.tag == "customerDone" & customer_3.transform.position != customerPos3)
                {
                    customer_3.transform.position = Vector3.MoveTowards(customer_3.transform.position, customerPos3, Time.deltaTime * 13);
                }
            }
            // Slot 4, same transitions and speeds as slot 1.
            if (customer_4 != null)
            {
                if (customer_4.transform.position != customer4.transform.position & customer4.tag == "filled")
                {
                    customer_4.transform.position = Vector3.MoveTowards(customer_4.transform.position, customer4.transform.position, Time.deltaTime * 9);
                }
                else if (customer_4.transform.position == customer4.transform.position & customer4.tag == "filled")
                {
                    customer_4.transform.FindChild("order").gameObject.SetActive(true);
                }
                else if (customer4.tag == "empty" & customer_4.transform.position != customerPos4)
                {
                    customer_4.transform.position = Vector3.MoveTowards(customer_4.transform.position, customerPos4, Time.deltaTime * 13);
                }
                else if (customer4.tag == "empty" & customer_4.transform.position == customerPos4)
                {
                    Destroy(customer_4, 0f);
                    StartCoroutine("generate_customer4");
                    
                }
                else if (customer4.tag == "customerDone" & customer_4.transform.position != customerPos4)
                {
                    customer_4.transform.position = Vector3.MoveTowards(customer_4.transform.position, customerPos4, Time.deltaTime * 13);
                }
            }
        }
    }
    
    /// <summary>
    /// Staggers the first three spawns. Adding each spawner's own delay, slot 1 fills about 2 s
    /// after start (1+1), slot 2 about 6 s after (1+3+2) and slot 3 about 16 s after (1+3+5+7). The
    /// slot 4 spawner is not started here.
    /// </summary>
    IEnumerator generate_customer()
    {
        yield return new WaitForSeconds(1f);
        StartCoroutine("generate_customer1");
        yield return new WaitForSeconds(3f);
        StartCoroutine("generate_customer2");
        yield return new WaitForSeconds(5f);
        StartCoroutine("generate_customer3");
        StopCoroutine("generate_customer");
    }
    
    /// <summary>
    /// Spawns into slot 1 after one second if the round quota is not yet reached. The count and the
    /// label advance before the slot is checked. If the anchor is "empty" but an instance still
    /// exists, that instance is reused and placed at a new entrance rather than a new one being
    /// created.
    /// </summary>
    IEnumerator generate_customer1()
    {
        yield return new WaitForSeconds(1f);
        if (currentNoOfCustomers < manager.totalCustomers)
        {
            total_customer_generated++;
            currentNoOfCustomers++;
            // Label shows customers still to come; for example, with a total of 8, the third spawn
            // shows 5.
            customerLeft_lbl.GetComponent<UILabel>().text = (manager.totalCustomers - currentNoOfCustomers) + "";
            if (customer1.tag == "empty")
            {
                
                if (customer_1 == null)
                {
                    customer1.tag = "filled";
                    // Uses the current prefab number, then advances it cyclically: 9 becomes 10,
                    // and 10 becomes 1.
                    customer_1 = Instantiate(custPrefab[characterImgNo - 1]) as GameObject;
                    customer_1.transform.name = "customer_1";
                    characterImgNo = characterImgNo % 10 + 1;
                }
                
                // Index 0 or 1, since the upper bound is excluded, so the customer enters at x =
                // -14 or x = 14.
                int x = Random.Range(0,initial_x.Length);
                customerPos1 = new Vector3(initial_x[x],1.89f,0);
            customer_1.transform.position = customerPos1;
                
                // Order and payment bubbles stay hidden until the customer reaches the counter,
                // where Update turns the order back on.
                customer_1.transform.FindChild("order").gameObject.SetActive(false);
                customer_1.transform.FindChild("customerPayment").gameObject.SetActive(false);
                // Reparenting keeps the world position that was just set.
                customer_1.transform.parent = transform;
                // Mirrors the entry to get the exit; for example, entering at (-14, 1.89, 0) means
                // leaving toward (14, 1.89, 0).
                customerPos1 = new Vector3(-customerPos1.x,customerPos1.y,customerPos1.z);
            }
            
            StopCoroutine("generate_customer1");
        }
        else
        {
            StopCoroutine("generate_customer1");
        }
        
    }
    
    /// <summary>
    /// Slot 2 spawner with a two-second delay. It creates a customer only when the anchor is
    /// "empty" and no instance exists, though the count and label still advance when it does not.
    /// </summary>
    IEnumerator generate_customer2()
    {
        yield return new WaitForSeconds(2f);
        if (currentNoOfCustomers < manager.totalCustomers)
        {
            total_customer_generated++;
            currentNoOfCustomers++;
            customerLeft_lbl.GetComponent<UILabel>().text = (manager.totalCustomers - currentNoOfCustomers) + "";
            // Tagging the anchor "filled" right away makes Update start walking the new customer
            // toward it on the next frame.
            if (customer2.tag == "empty" && customer_2 == null)
            {
                customer2.tag = "filled";
                customer_2 = Instantiate(custPrefab[characterImgNo - 1]) as GameObject;
                customer_2.transform.name = "customer_2";
                characterImgNo = characterImgNo % 10 + 1;
                
                int x = Random.Range(0,initial_x.Length);

                customerPos2 = new Vector3(initial_x[x],1.89f,0);

                customer_2.transform.position = customerPos2;
                
                
                customer_2.transform.FindChild("order").gameObject.SetActive(false);
                customer_2.transform.FindChild("customerPayment").gameObject.SetActive(false);
                customer_2.transform.parent = transform;
                customerPos2 = new Vector3(-customerPos2.x,customerPos2.y,customerPos2.z);
            }
            
            StopCoroutine("generate_customer2");
        }
        else
        {
            
            StopCoroutine("generate_customer2");
        }
    }
    
    /// <summary>
    /// Slot 3 spawner, the same as slot 2 but with a seven-second delay.
    /// </summary>
    IEnumerator generate_customer3()
    {
        yield return new WaitForSeconds(7f);
        if (currentNoOfCustomers < manager.totalCustomers)
        {
            total_customer_generated++;
            currentNoOfCustomers++;
            customerLeft_lbl.GetComponent<UILabel>().text = (manager.totalCustomers - currentNoOfCustomers) + "";
            if (customer3.tag == "empty" && customer_3 == null)
            {
                customer3.tag = "filled";
                customer_3 = Instantiate(custPrefab[characterImgNo - 1]) as GameObject;
                customer_3.transform.name = "customer_3";
                characterImgNo = characterImgNo % 10 + 1;
                
                int x = Random.Range(0,initial_x.Length);
                // The y of 1.89 puts the entrance level with the anchors' walking height, so only
                // x changes on the way in.
                customerPos3 = new Vector3(initial_x[x] ,1.89f ,0);

                customer_3.transform.position = customerPos3;
                
                
                customer_3.transform.FindChild("order").gameObject.SetActive(false);
                customer_3.transform.FindChild("customerPayment").gameObject.SetActive(false);
                customer_3.transform.parent = transform;
                
                customerPos3 = new Vector3(-customerPos3.x ,customerPos3.y ,customerPos3.z);
            }
            
            StopCoroutine("generate_customer3");
        }
        else
        {
            
            StopCoroutine("generate_customer3");
        }
    }
    
    /// <summary>
    /// Slot 4 spawner, the same as slot 2 but with a five-second delay; it runs only when started
    /// by name.
    /// </summary>
    IEnumerator generate_customer4()
    {
        yield return new WaitForSeconds(5f);
        if (currentNoOfCustomers < manager.totalCustomers)
        {
            total_customer_generated++;
            currentNoOfCustomers++;
            customerLeft_lbl.GetComponent<UILabel>().text = (manager.totalCustomers - currentNoOfCustomers) + "";
            if (customer4.tag == "empty" && customer_4 == null)
            {
                customer4.tag = "filled";
                customer_4 = Instantiate(custPrefab[characterImgNo - 1]) as GameObject;
                customer_4.transform.name = "customer_4";
                characterImgNo = characterImgNo % 10 + 1;

                int x = Random.Range(0,initial_x.Length);
                customerPos4 = new Vector3(initial_x[x],1.89f,0);
                customer_4.transform.position = customerPos4;
                
                
                customer_4.transform.FindChild("order").gameObject.SetActive(false);
                customer_4.transform.FindChild("customerPayment").gameObject.SetActive(false);
                customer_4.transform.parent = transform;
                // The exit is mirrored after the spawn point is applied, so customerPos4 holds the
                // entrance only for the instant of placement.
                customerPos4 = new Vector3(-customerPos4.x,customerPos4.y,customerPos4.z);
            }
            
            StopCoroutine("generate_customer4");
        }
        else
        {
            StopCoroutine("generate_customer4");
        }
    }
    
}
