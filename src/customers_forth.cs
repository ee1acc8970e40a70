/*
 * Runs one seated customer of four seats. Once its order child is visible, it counts the tagged
 * order items, shows a patience bar and drains patience on a 0.1 s coroutine. It then settles the
 * customer in one of three ways: every item served, patience reaching zero, or the level timing
 * out. Each settlement prices the items tagged "ordered" through chkAmount. It then sets this
 * seat's tag on customer_generator_forth to "empty" when nothing was earned or "customerDone"
 * otherwise, hides the order and, when money is due, shows the payment text. The byte flags oneTym
 * to oneTym4 make each step run once and keep the three endings from repeating.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Timers; public class customers_forth : MonoBehaviour { private GameObject[] orderItems; private int totalItem,currentItem,totalAmount,itemServed; private byte oneTym,oneTym2,oneTym3,oneTym4; private GameObject tymBar,tymBar_tut; public static int customerServed=0,bonus_amount; private int tipAmount; private float maxTym = 100.00f, customerWaitingTime,redx=1f; public float currentTym = 100.00f; private LeaderboardScript_New LSN; private itemPrices_forth ip; public GameObject HealthBar_p; public Sprite green_img, yellow_img, red_img; private float elapsed=0; void Start () { elapsed=0; ip = GameObject.Find ("levelLoader").GetComponent<itemPrices_forth> (); LSN = GameObject.Find ("Engine").GetComponent<LeaderboardScript_New> (); oneTym = 0; oneTym2 = 1; oneTym4 = 0; totalItem = 0; currentItem = 2; totalAmount = 0; itemServed = 0; maxTym = 100f; tipAmount = 0; customerWaitingTime = 3f; currentTym = 100.00f; tymBar = Instantiate(HealthBar_p) as GameObject; tymBar.transform.parent = gameObject.transform.FindChild ("order").gameObject.transform; tymBar.transform.rotation=Quaternion.Euler(0f,0f,0f); tymBar.transform.localPosition = new Vector3(-0.86f,-1.14f,this.transform.position.z); tymBar.SetActive (false); } 
	/// <summary>
	/// Runs once per customer whose order is shown and not yet complete, when the level's time runs
	/// out while patience is still left. oneTym4 blocks repeats. The seat is charged for whatever
	/// was served; with nothing served, nothing on this path changes.
	/// </summary>
	void Update () { if(manager.isTimeOut && oneTym4==0 && currentTym>0 && oneTym==1 && oneTym2==1) {oneTym4=1; chkAmount();
			// Only a seat whose generator slot is still tagged "filled" is settled here. The
			// payment child is unparented so it stays visible after the order is hidden, and it is
			// renamed to the seat number.
			if(totalAmount > 0)
			{ if(this.transform.name == "customer_1" && customer_generator_forth.customer1.tag == "filled") { customer_generator_forth.customer1.tag = "customerDone"; GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); GameObject payment = transform.FindChild("customerPayment").gameObject; payment.transform.parent=null; payment.transform.name="1"; payment.GetComponent<GUIText>().text = totalAmount.ToString (); payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString(); payment.SetActive(true);} else if(this.transform.name == "customer_2" && customer_generator_forth.customer2.tag == "filled") { customer_generator_forth.customer2.tag = "customerDone"; GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); GameObject payment = transform.FindChild("customerPayment").gameObject; payment.transform.parent=null; payment.GetComponent<GUIText>().text = totalAmount.ToString (); payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString(); payment.transform.name="2"; payment.SetActive(true);} else if(this.transform.name == "customer_3" && customer_generator_forth.customer3.tag == "filled") { customer_generator_forth.customer3.tag = "customerDone"; GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); GameObject payment = transform.FindChild("customerPayment").gameObject; payment.transform.parent=null; payment.transform.name="3"; payment.GetComponent<GUIText>().text = totalAmount.ToString (); payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString(); payment.SetActive(true);} else if(this.transform.name == "customer_4" && customer_generator_forth.customer4.tag == "filled") { customer_generator_forth.customer4.tag = "customerDone"; GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); GameObject payment = transform.FindChild("customerPayment").gameObject; payment.transform.parent=null; payment.transform.name="4"; payment.GetComponent<GUIText>().text = totalAmount.ToString (); payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString(); payment.SetActive(true);} }}
		// The coroutine starts only once, and only after the bar is active. The bar is switched on
		// by the next statement, so patience starts draining one frame after the order appears.
		if (transform.FindChild ("order").gameObject.activeSelf && oneTym3 == 0 && tymBar.activeSelf) { oneTym3 = 1; StartCoroutine ("customerTymCounter"); } 
		if (transform.FindChild ("order").gameObject.activeSelf) { tymBar.SetActive(true); 
			// redx is the remaining patience fraction, e.g. 50/100 gives 0.5. The FrontBar angle
			// is 100*elapsed/currentTym, so it grows both from elapsed ticks and from falling
			// patience. It stops being updated once it would reach 75 degrees.
			if (tymBar != null) { if (currentTym > 0) { redx = currentTym / maxTym; if (((maxTym * elapsed) / currentTym) < 75f) { tymBar.transform.FindChild ("FrontBar").transform.rotation = Quaternion.Euler (0f, 0f, (maxTym * elapsed) / currentTym); }
			// GetComponentInChildren<Transform> returns the bar's own transform, so GetChild(0) is
			// the bar's first direct child. That child is stretched vertically by redx; for
			// example, patience 40 gives a y scale of 0.4.
			tymBar.GetComponentInChildren<Transform>().GetChild(0).localScale= new Vector3 (1f,redx,1f);
					// Colour bands are above 60 green, above 20 up to 60 yellow, and 20 or below
					// red. A patience of exactly 60 is already yellow.
					if (currentTym > 60) { tymBar.GetComponentInChildren<Transform>().GetChild(0).GetComponent<SpriteRenderer>().sprite=green_img; }
					else if(currentTym<=60 && currentTym>20){tymBar.GetComponentInChildren<Transform>().GetChild(0).GetComponent<SpriteRenderer>().sprite=yellow_img;}
					else if(currentTym<=20){tymBar.GetComponentInChildren<Transform>().GetChild(0).GetComponent<SpriteRenderer>().sprite=red_img;}
				} else if (currentTym <= 0 && oneTym == 1) { oneTym = 2; chkAmount ();
						// Patience has run out, and setting oneTym to 2 above blocks a second
						// pass. With nothing served, the customer leaves unpaid and counts as both
						// a loss and a customer who left.
						if (totalAmount == 0) { PlayerPrefs.SetInt("loss_customerCount",PlayerPrefs.GetInt("loss_customerCount")+1);
						// On every tenth loss, and only when the isTestingId flag is set, the
						// counter resets to 0 and the achievement is incremented by 1. Without the
						// flag the count keeps growing past 10.
						if(PlayerPrefs.GetInt("loss_customerCount") >= 10 && PlayerPrefsX.GetBool("isTestingId")){PlayerPrefs.SetInt("loss_customerCount", 0); LSN.incrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1); }
							PlayerPrefs.SetInt("customer_leftCount",PlayerPrefs.GetInt("customer_leftCount")+1);
							// Tagging the slot "empty" rather than "customerDone" frees the seat
							// without leaving a payment to collect.
							if (this.transform.name == "customer_1") { customer_generator_forth.customer1.tag = "empty"; 
								GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
							} else if (this.transform.name == "customer_2") { customer_generator_forth.customer2.tag = "empty"; 
								GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
							} else if (this.transform.name == "customer_3") { customer_generator_forth.customer3.tag = "empty"; 
								GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
							} else if (this.transform.name == "customer_4") { customer_generator_forth.customer4.tag = "empty"; 
								GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
							} 
						} else if(totalAmount != 0) { PlayerPrefs.SetInt("loss_customerCount",PlayerPrefs.GetInt("loss_customerCount")+1);
							// A partly served customer still pays for the items marked served.
							// This path adds to loss_customerCount but not to customer_leftCount,
							// and it is the only settlement that plays the pay sound.
							NewSoundController.Static.Play_clientPay();
							if (this.transform.name == "customer_1") {
								customer_generator_forth.customer1.tag = "customerDone";
								GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
								// Detaching the payment keeps it shown after the order child is
								// hidden. Its name becomes the seat number.
								GameObject payment = transform.FindChild ("customerPayment").gameObject; payment.transform.parent = null; 
								payment.transform.name = "1"; payment.GetComponent<GUIText> ().text = totalAmount.ToString (); 
								payment.transform.FindChild ("tip").gameObject.GetComponent<GUIText> ().text = tipAmount.ToString (); 
								payment.SetActive (true); 
							} else if (this.transform.name == "customer_2") {
								customer_generator_forth.customer2.tag = "customerDone"; 
								GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
								GameObject payment = transform.FindChild ("customerPayment").gameObject; payment.transform.parent = null; 
								payment.GetComponent<GUIText> ().text = totalAmount.ToString (); 
								payment.transform.FindChild ("tip").gameObject.GetComponent<GUIText> ().text = tipAmount.ToString (); 
								payment.transform.name = "2"; payment.SetActive (true); 
							} else if (this.transform.name == "customer_3") {
								customer_generator_forth.customer3.tag = "customerDone"; 
								GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
								GameObject payment = transform.FindChild ("customerPayment").gameObject; payment.transform.parent = null; 
								payment.transform.name = "3"; payment.GetComponent<GUIText> ().text = totalAmount.ToString (); 
								payment.transform.FindChild ("tip").gameObject.GetComponent<GUIText> ().text = tipAmount.ToString (); 
								payment.SetActive (true); 
							} else if (this.transform.name == "customer_4") {
								customer_generator_forth.customer4.tag = "customerDone"; 
								GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
								GameObject payment = transform.FindChild ("customerPayment").gameObject;
								payment.transform.parent=null;
								payment.transform.name="4";
								payment.GetComponent<GUIText> ().text = totalAmount.ToString (); 
								payment.transform.FindChild ("tip").gameObject.GetComponent<GUIText> ().text = tipAmount.ToString (); 
								payment.SetActive (true); 
							} 
						} 
					} 
				}
		} 
		// Counts the order's children whose tag is not "Untagged", once. For example, three tagged
		// dishes give totalItem 3 and currentItem 3. If no child is tagged, oneTym stays 0, the
		// count is retried every frame, and the patience-out branch can never fire.
		if (transform.FindChild ("order").gameObject.activeSelf && oneTym == 0) { foreach (Transform trans in gameObject.transform.FindChild("order").gameObject.transform) { if(trans.transform.tag != "Untagged") {totalItem++; currentItem=totalItem; oneTym=1;}}}
		// Start seeds currentItem with 2 so the recount runs from the first frame. Once
		// chkRemainingItems yields 0, it is no longer called, and this completion branch fires
		// once under oneTym2. StopCoroutine with a name stops only coroutines started by that
		// name, so customerTymCounter must keep being started by string. Setting oneTym2 to 2 also
		// shuts off the time-out branch.
		if (currentItem != 0) { chkRemainingItems (); } else if (currentItem == 0 && transform.FindChild ("order").gameObject.activeSelf && totalItem != 0 && oneTym2==1) {StopCoroutine("customerTymCounter");oneTym2 = 2 ; PlayerPrefs.SetInt("customer_serveCount",PlayerPrefs.GetInt("customer_serveCount")+1);
			// Uses the same every-tenth, flag-gated pattern as the loss counter, but reports the
			// achievement outright instead of incrementing it.
			if(PlayerPrefs.GetInt("customer_serveCount") >= 10 && PlayerPrefsX.GetBool("isTestingId")){PlayerPrefs.SetInt("customer_serveCount", 0); LSN.reportAchievement ("achievement_perfect_chef"); }
			chkAmount ();
			// When every item was served but their prices summed to 0, the seat is freed with no
			// payment shown.
			if (totalAmount == 0) { 
				if (this.transform.name == "customer_1") { customer_generator_forth.customer1.tag = "empty"; 
					GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
				} else if (this.transform.name == "customer_2") { customer_generator_forth.customer2.tag = "empty"; 
					GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
				} else if (this.transform.name == "customer_3") { customer_generator_forth.customer3.tag = "empty"; 
					GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
				} else if (this.transform.name == "customer_4") { customer_generator_forth.customer4.tag = "empty"; 
					GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
				}
			} else if(totalAmount != 0) {
				// Settles the same way as the time-out path, but without its "filled" check and
				// without the pay sound.
				if (this.transform.name == "customer_1") {
					customer_generator_forth.customer1.tag = "customerDone"; 
					GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
					GameObject payment = transform.FindChild("customerPayment").gameObject;
					payment.transform.parent = null; payment.transform.name="1"; payment.GetComponent<GUIText>().text = totalAmount.ToString (); 
					payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString(); payment.SetActive(true);
				} else if (this.transform.name == "customer_2") { customer_generator_forth.customer2.tag = "customerDone"; 
					GetComponent<BoxCollider> ().enabled = false; transform.FindChild ("order").gameObject.SetActive(false); 
					GameObject payment = transform.FindChild("customerPayment").gameObject; payment.transform.parent=null; 
					payment.GetComponent<GUIText>().text = totalAmount.ToString (); payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString(); 
					payment.transform.name="2"; payment.SetActive(true);
				} else if (this.transform.name == "customer_3") { customer_generator_forth.customer3.tag = "customerDone"; 
					transform.FindChild ("order").gameObject.SetActive(false); GetComponent<BoxCollider> ().enabled = false; 
					GameObject payment = transform.FindChild("customerPayment").gameObject; payment.transform.parent=null; payment.transform.name="3"; 
					payment.GetComponent<GUIText>().text = totalAmount.ToString (); payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString(); 
					payment.SetActive(true); 
				} else if (this.transform.name == "customer_4") { customer_generator_forth.customer4.tag = "customerDone"; 
					transform.FindChild ("order").gameObject.SetActive(false); GetComponent<BoxCollider> ().enabled = false; 
					GameObject payment = transform.FindChild("customerPayment").gameObject;
					payment.transform.parent=null;
					payment.transform.name="4";
					payment.GetComponent<GUIText>().text = totalAmount.ToString (); 
							payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString(); 
					payment.SetActive(true);
				}
			}
		} 
	} 
	/// <summary>
	/// Each tick, while the store is closed, adds 0.007 to elapsed and takes 1/3 off patience, so
	/// 100 drains in 300 ticks, at least 30 seconds. The bar angle 100*elapsed/currentTym stays
	/// small until late. At tick 150 it is 100*1.05/50 = 2.1 degrees. At tick 291 it is about 68
	/// degrees. From tick 292, with patience about 2.7, it would pass 75 and is no longer updated.
	/// Each tick restarts the coroutine by name.
	/// </summary>
	IEnumerator customerTymCounter() { yield return new WaitForSeconds (0.1f);
		// While the in-game store is open, ticks keep coming but neither patience nor elapsed
		// changes.
		if (currentTym > 0) { if (!loadLevels_forth.isStoreOpenInGamePlay) { elapsed+=0.007f;currentTym -= (1f / customerWaitingTime);}StartCoroutine ("customerTymCounter");} else { StopCoroutine("customerTymCounter"); } }
	/// <summary>
	/// Counts pending items as a negative number. A tag that contains "order" but not "ordered" is
	/// pending, and the second test is needed because "ordered" itself contains "order". For
	/// example, three dishes with one served leave currentItem at -2.
	/// </summary>
	void chkRemainingItems () { currentItem = 0; 
		foreach (Transform trans in gameObject.transform.FindChild("order").gameObject.transform) { 
			if (trans.transform.tag.Contains("order") && !trans.transform.tag.Contains("ordered")) { currentItem--;  } 
		} 
	} 
	/// <summary>
	/// Tip tier passed to the price lookup is 0 at patience 80 or more, 1 from 50 up to 80, and 2
	/// below 50. For example, a patience of 65 gives tier 1.
	/// </summary>
	void chkAmount () { int tipCheck = 0; 
			if (currentTym >= 80f) { tipCheck = 0;} 
			else if (currentTym < 80f && currentTym >= 50f) { tipCheck = 1; } 
			else if (currentTym < 50f) { tipCheck = 2; }
		// Only children tagged exactly "ordered" are priced. totalAmount and itemServed add on to
		// their earlier values rather than starting from zero, so each ending relies on its own
		// flag to call this once per customer.
		foreach (Transform trans in gameObject.transform.FindChild("order").gameObject.transform) { if (trans.transform.tag == "ordered") { itemServed++; totalAmount += ip.itemPRICES (trans.transform.name,tipCheck); } }
		// The shared static count rises only when every counted item was served. For example, 3
		// served out of totalItem 3 counts, but 2 out of 3 does not.
		if (itemServed == totalItem) { customerServed++; } 
	} 
} 
