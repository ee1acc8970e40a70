/*
 * Runs the customer queue for the salad bar level: spawns customer prefabs into up to four counter
 * slots, walks them in and out, and counts how many have been served. Each slot is a scene object
 * (customer1 to customer4) whose tag is the shared state: "filled" while a customer is walking in
 * or waiting, "empty" once it should leave, and "customerDone" as a third state. The
 * generate_customerN coroutines create a customer at an off-screen edge and mark its slot
 * "filled". Update moves each customer toward its slot or back out, and restarts that slot's
 * coroutine after a customer leaves. Start launches generate_customer, which opens more slots on
 * higher levels, unless the tutorial is active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;

public class customer_generator_saladBar : MonoBehaviour {

	static byte once=1;
	static byte once2=1;

	//customer select
	public static GameObject customer1;
	public static GameObject customer2;
	public static GameObject customer3;
	public static GameObject customer4;

	//customer instantiate
	GameObject customer_1;
	GameObject customer_2;
	GameObject customer_3;
	GameObject customer_4;

	//customer pos
	Vector3 initial_postion;
	/// <summary>
	/// Possible spawn x values: customers enter from x = -6 or x = 6 at y = 1.
	/// </summary>
	int[] initial_x;
	/// <summary>
	/// Exit points. Each is the mirror of the spawn point, so a customer that enters at x = -6
	/// leaves toward x = 6.
	/// </summary>
	Vector3 customerPos1;
	Vector3 customerPos2;
	Vector3 customerPos3;
	Vector3 customerPos4;


	/// <summary>
	/// Customers spawned in the current round, compared against manager.totalCustomers to stop
	/// spawning and to detect the end of the round.
	/// </summary>
	public int currentNoOfCustomers;

	/// <summary>
	/// 1-based index into custPrefab; it advances after each spawn so consecutive customers use
	/// different prefabs.
	/// </summary>
	public static int characterImgNo;

	int[] customerRandomeImg;

	//customer left label
	public GameObject customerLeft_lbl;

	GameObject dollar1;
	GameObject doll_anim;
	GameObject ovenAnim1;
	GameObject ovenAnim2;
	GameObject rawMaterial;
	GameObject panelPizzaTut;
	GameObject rawMaterial2;
	GameObject tut_inGame;

	GameObject ice_Scoop;

	GameObject tymBar_tut;
	
	public Animator black_hole_breadShift_anim;

	public static bool regenerateCustomers;

	/// <summary>
	/// Counts every spawn over the level; unlike currentNoOfCustomers it is not reset when a round
	/// ends.
	/// </summary>
	public static int total_customer_generated;

	/// <summary>
	/// Resets the static flags and counters, because static values keep their state when the scene
	/// is loaded again.
	/// </summary>
	void Start () {

		allCustomersDone = false;
		once = 1;
		once2 = 1;

		currentNoOfCustomers = 0;
		total_customer_generated = 0;
	
		regenerateCustomers = false;


		customerRandomeImg = new int[]{1,2,3,4,5,6,7,8,9,10};

		// The int overload excludes the upper bound, so the starting prefab index is 1 to 9.
		characterImgNo = Random.Range (1,customerRandomeImg.Length);

		customer1 = GameObject.Find ("customer1");
		customer2 = GameObject.Find ("customer2");
		customer3 = GameObject.Find ("customer3");
		customer4 = GameObject.Find ("customer4");

		initial_x= new int[]{-6,6};


		// In the tutorial no customers are spawned automatically; only generateCustomer_1 starts
		// one.
		if (PlayerPrefsX.GetBool ("isTutorialActive") == false) {
			StartCoroutine ("generate_customer");
		}
	}


	public static bool allCustomersDone;

	public GameObject[] custPrefab;

	void Update(){
	
		// On level end or timeout, halts every spawn coroutine by name so no new customers appear,
		// then removes the ones on screen.
		if (loadLevels_saladBar.isLevelComplete || manager.isTimeOut) {

			StopCoroutine("generate_customer");

			StopCoroutine("generate_customer1");
			StopCoroutine("generate_customer2");
			StopCoroutine("generate_customer3");
			StopCoroutine("generate_customer4");

			if(customer_1!=null){
				
				// Destroyed after a one-second delay, so the references stay non-null for that
				// second.
				Destroy(customer_1,1);
			}
			if(customer_2!=null){
				
				Destroy(customer_2,1);
			}
			if(customer_3!=null){
				
				Destroy(customer_3,1);
			}
			if(customer_4!=null){
				
				Destroy(customer_4,1);
			}
		}
		

		if (characterImgNo == 11) {

			characterImgNo =1;
		}
		
		// The round ends only after the count is reached and all four instances are destroyed (a
		// destroyed object compares equal to null). Resetting the count here makes the check fire
		// once per round.
		if (!loadLevels_saladBar.isLevelComplete && !manager.isTimeOut && currentNoOfCustomers == manager.totalCustomers  
		    	&& customer_1 == null && customer_2 == null  && customer_3 == null  && customer_4 == null ) {
			
			allCustomersDone = true;
			currentNoOfCustomers=0;
		}
		
		

		// Customers only move while the in-game store is closed, which freezes the queue while it
		// is open.
		if (!loadLevels_saladBar.isStoreOpenInGamePlay) {
			
			if (customer_1 != null) {

				// A slot in "filled" state pulls its customer in at 6 units per second.
				// MoveTowards returns the target exactly once it is within one step, so the
				// equality branch below is reached.
				if (customer_1.transform.position != customer1.transform.position && customer1.tag=="filled") {

					customer_1.transform.position = Vector3.MoveTowards (customer_1.transform.position, customer1.transform.position, Time.deltaTime * 6);
				}

				else if (customer_1.transform.position == customer1.transform.position && customer1.tag=="filled") {

					// The order bubble appears only once the customer reaches the slot.
					customer_1.transform.FindChild("order").gameObject.SetActive(true);
				}

				else if (customer1.tag=="empty" && customer_1.transform.position != customerPos1) {
					
					// In "empty" state the customer walks to the exit point at 9 units per second,
					// faster than it walked in.
					customer_1.transform.position = Vector3.MoveTowards(customer_1.transform.position, customerPos1, 9* Time.deltaTime);
				}

				else if (customer1.tag=="empty" && customer_1.transform.position == customerPos1){

					// At the exit the customer is removed at once, and the coroutine restarts to
					// bring in the next one while customers remain.
					Destroy(customer_1,0);

					// Only slot 1 checks the tutorial flag before respawning; slots 2 to 4 always
					// restart their coroutine.
					if (PlayerPrefsX.GetBool ("isTutorialActive") == false) {
						StartCoroutine ("generate_customer1");
					}
				}

				else if (customer1.tag == "customerDone" && customer_1.transform.position != customerPos1){
					
					// A "customerDone" customer also walks to the exit, but this script does not
					// destroy it.
					customer_1.transform.position = Vector3.MoveTowards(customer_1.transform.position, customerPos1, 9 * Time.deltaTime);
				}
			}

			if (customer_2 != null) {
				
				if (customer_2.transform.position != customer2.transform.position && customer2.tag=="filled") {
					
					customer_2.transform.position = Vector3.MoveTowards (customer_2.transform.position, customer2.transform.position, Time.deltaTime * 6);
				}
				
				else if (customer_2.transform.position == customer2.transform.position && customer2.tag=="filled") {
					
					customer_2.transform.FindChild("order").gameObject.SetActive(true);
				}
				
				else if (customer2.tag=="empty" && customer_2.transform.position != customerPos2) {
					
					customer_2.transform.position = Vector3.MoveTowards(customer_2.transform.position, customerPos2,9* Time.deltaTime);
				}
				
				else if (customer2.tag=="empty" && customer_2.transform.position == customerPos2){
					
					Destroy(customer_2,0);
			
					StartCoroutine("generate_customer2");
				}
				
				else if (customer2.tag == "customerDone" && customer_2.transform.position != customerPos2){
					
					customer_2.transform.position = Vector3.MoveTowards(customer_2.transform.position, customerPos2, 9 * Time.deltaTime);
				}						
			}

			if (customer_3 != null) {

				if (customer_3.transform.position != customer3.transform.position && customer3.tag=="filled") {

					customer_3.transform.position = Vector3.MoveTowards (customer_3.transform.position, customer3.transform.position, Time.deltaTime * 6);
				}

				else if (customer_3.transform.position == customer3.transform.position && customer3.tag=="filled") {

					customer_3.transform.FindChild("order").gameObject.SetActive(true);
				}

				else if (customer3.tag=="empty" && customer_3.transform.position != customerPos3) {

					customer_3.transform.position = Vector3.MoveTowards(customer_3.transform.position, customerPos3, 9* Time.deltaTime);
				}

				else if (customer3.tag=="empty" && customer_3.transform.position == customerPos3){
					
					Destroy(customer_3,0);
					
					StartCoroutine("generate_customer3");
				}
				
				else if (customer3.tag == "customerDone" && customer_3.transform.position != customerPos3){
					
					customer_3.transform.position = Vector3.MoveTowards(customer_3.transform.position, customerPos3, 9 * Time.deltaTime);
				}		
			}

			if (customer_4 != null) {

				if (customer_4.transform.position != customer4.transform.position && customer4.tag=="filled") {

					customer_4.transform.position = Vector3.MoveTowards (customer_4.transform.position, customer4.transform.position, Time.deltaTime * 6);
				}

				else if (customer_4.transform.position == customer4.transform.position && customer4.tag=="filled") {

					customer_4.transform.FindChild("order").gameObject.SetActive(true);
				}

				else if (customer4.tag=="empty" && customer_4.transform.position != customerPos4) {
					
					customer_4.transform.position = Vector3.MoveTowards(customer_4.transform.position, customerPos4, 9* Time.deltaTime);
				}
				
				else if (customer4.tag=="empty" && customer_4.transform.position == customerPos4){
					
					Destroy(customer_4,0);
					
					StartCoroutine("generate_customer4");
				}

				else if (customer4.tag == "customerDone" && customer_4.transform.position != customerPos4){

					customer_4.transform.position = Vector3.MoveTowards(customer_4.transform.position, customerPos4, 9 * Time.deltaTime);
				}				

			}
			
			
			
		}
	}
	
	/// <summary>
	/// During the tutorial the first customer is requested immediately; otherwise after three
	/// seconds.
	/// </summary>
	IEnumerator generate_customer(){
		if(PlayerPrefsX.GetBool("isTutorial")){
			yield return new WaitForSeconds(0);
		}
		else{

			yield return new WaitForSeconds(3);
		}
		
		// The level sets the number of active slots. Levels up to 2 use one slot, 3 to 5 use two,
		// 6 to 9 use three, and higher levels use four. At level 10 the customers appear at about
		// 4, 8, 18 and 22 seconds, counting each coroutine's own delay.
		if (level_saladBar.selected_level <= 2 ) {
			
			StartCoroutine("generate_customer1");
		}
		else if(level_saladBar.selected_level <= 5 && level_saladBar.selected_level > 2) {
			StartCoroutine("generate_customer1");
			yield return new WaitForSeconds(3);
			StartCoroutine("generate_customer2");
		}
		else if(level_saladBar.selected_level <= 9 && level_saladBar.selected_level > 5) {
			StartCoroutine("generate_customer1");
			yield return new WaitForSeconds(3);
			StartCoroutine("generate_customer2");
			yield return new WaitForSeconds(5);
			StartCoroutine("generate_customer3");
		}
		else{
			StartCoroutine("generate_customer1");
			yield return new WaitForSeconds(3);
			StartCoroutine("generate_customer2");
			yield return new WaitForSeconds(5);
			StartCoroutine("generate_customer3");
			yield return new WaitForSeconds(6);
			StartCoroutine("generate_customer4");
			StopCoroutine("generate_customer");
		}
	}	

	public void generateCustomer_1 () {

		StartCoroutine ("generate_customer1");

	}


	IEnumerator generate_customer1(){
		
		yield return new WaitForSeconds (1);
		
		// Counts the customer before checking whether the slot is free. For example, with 8 total
		// and 3 spawned, the label shows 5.
		if (currentNoOfCustomers < manager.totalCustomers) {

			total_customer_generated++;
			currentNoOfCustomers++;
			customerLeft_lbl.GetComponent<UILabel> ().text = (manager.totalCustomers - currentNoOfCustomers).ToString();
			
			// If the slot is empty but the old instance still exists, no new one is made; the
			// existing instance is moved back to a spawn edge and reused.
			if (customer1.tag == "empty" ) {
				
				if (customer_1 == null) {
					
					customer1.tag = "filled";	
					customer_1 = Instantiate (custPrefab [characterImgNo-1])as GameObject;
					customer_1.transform.name = "customer_1";
					// Wraps the index in 1..10: 10 becomes 1, and 3 becomes 4.
					characterImgNo = characterImgNo % 10 + 1;
					
				}
				
				int x = Random.Range(0,initial_x.Length);
				
				customerPos1 = new Vector3(initial_x[x],1,0);
				
				customer_1.transform.position = customerPos1;
				
				// Order and payment children stay hidden until the customer reaches the slot.
				customer_1.transform.FindChild("order").gameObject.SetActive(false);
				customer_1.transform.FindChild("customerPayment").gameObject.SetActive(false);
				
				// Parenting under this object keeps customers grouped with the generator in the
				// scene hierarchy.
				customer_1.transform.parent = this.transform;

				// Stores the opposite edge as the exit point used by Update.
				customerPos1 = new Vector3(-customerPos1.x,customerPos1.y,customerPos1.z);
				
			}
			
			
			StopCoroutine("generate_customer1");
			
		} else {
			
			StopCoroutine("generate_customer1");
		}
	}

	IEnumerator generate_customer2(){
		
		// Slots 2 to 4 use their own start delays (2, 7 and 5 seconds), which staggers arrivals.
		yield return new WaitForSeconds (2);
		
		if (currentNoOfCustomers < manager.totalCustomers) {
			
			total_customer_generated++;
			currentNoOfCustomers++;
			customerLeft_lbl.GetComponent<UILabel> ().text = (manager.totalCustomers - currentNoOfCustomers).ToString();
			
			// Unlike slot 1, slots 2 to 4 spawn only when the slot is empty and no instance
			// remains; otherwise the customer is still counted but nothing appears.
			if (customer2.tag == "empty" && customer_2 == null) {

				customer2.tag = "filled";
				customer_2 = Instantiate (custPrefab [characterImgNo-1])as GameObject;
				customer_2.transform.name = "customer_2";
				characterImgNo = characterImgNo % 10 + 1;
				
				int x = Random.Range(0,initial_x.Length);
				
				customerPos2 = new Vector3(initial_x[x],1,0);

				customer_2.transform.position = customerPos2;
				
				customer_2.transform.FindChild("order").gameObject.SetActive(false);
				customer_2.transform.FindChild("customerPayment").gameObject.SetActive(false);
				
				customer_2.transform.parent = this.transform;
				
				customerPos2 = new Vector3(-customerPos2.x,customerPos2.y,customerPos2.z);
				
				
			}
			
			StopCoroutine("generate_customer2");
			
		} else {
			
			StopCoroutine("generate_customer2");
		}
	}

	IEnumerator generate_customer3(){
		
		// A 7-second delay, on top of the waits in generate_customer.
		yield return new WaitForSeconds (7);
		
		if (currentNoOfCustomers < manager.totalCustomers) {
			
			total_customer_generated++;
			currentNoOfCustomers++;
			customerLeft_lbl.GetComponent<UILabel> ().text = (manager.totalCustomers - currentNoOfCustomers).ToString();
			
			if (customer3.tag == "empty" && customer_3 == null) {

				customer3.tag = "filled";
				customer_3 = Instantiate(custPrefab[characterImgNo-1])as GameObject;
				customer_3.transform.name = "customer_3";
				characterImgNo = characterImgNo % 10 + 1;
				
				int x = Random.Range(0,initial_x.Length);
				
				customerPos3 = new Vector3(initial_x[x],1,0);
				
				customer_3.transform.position = customerPos3;
				
				customer_3.transform.FindChild("order").gameObject.SetActive(false);
				customer_3.transform.FindChild("customerPayment").gameObject.SetActive(false);
				
				customer_3.transform.parent = this.transform;
				
				customerPos3 = new Vector3(-customerPos3.x,customerPos3.y,customerPos3.z);
				
				
			}
			
			StopCoroutine("generate_customer3");
			
		} else {
			
			StopCoroutine("generate_customer3");
		}

	}

	IEnumerator generate_customer4(){
		
		// A 5-second delay before the fourth slot is filled.
		yield return new WaitForSeconds (5);
		
		if (currentNoOfCustomers < manager.totalCustomers) {
			
			total_customer_generated++;
			currentNoOfCustomers++;
			customerLeft_lbl.GetComponent<UILabel> ().text = (manager.totalCustomers - currentNoOfCustomers).ToString();
			
			if (customer4.tag == "empty" && customer_4 == null) {

				customer4.tag = "filled";
				customer_4 = Instantiate(custPrefab[characterImgNo-1])as GameObject;
				customer_4.transform.name = "customer_4";
				characterImgNo = characterImgNo % 10 + 1;
				
				int x = Random.Range(0,initial_x.Length);
				
				customerPos4 = new Vector3(initial_x[x],1,0);
				
				customer_4.transform.position = customerPos4;
				
				customer_4.transform.FindChild("order").gameObject.SetActive(false);
				customer_4.transform.FindChild("customerPayment").gameObject.SetActive(false);
				
				customer_4.transform.parent = this.transform;
				
				customerPos4 = new Vector3(-customerPos4.x,customerPos4.y,customerPos4.z);
				
				
			}
			
			StopCoroutine("generate_customer4");
			
		} else {
			
			StopCoroutine("generate_customer4");
		}

	}

	
}
