/*
 * Switches a customer's face images and draw order each frame to follow the parent customer's
 * state. The parent's name picks which of customer_generator_forth's four customer slots to
 * compare positions with; when the parent sits at that position the Animator is stopped and the
 * faces hidden. Then the parent's customers_forth.currentTym picks one face: happy above 60,
 * normal above 20 up to 60, sad at 20 or below. While the parent's order child is shown only the
 * chosen face stays active; once it is hidden the face is drawn just above this sprite and the
 * Animator is turned off.
 */
using UnityEngine;

public class customer_animation_forth : MonoBehaviour {

	private Animator anim;
	
	// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animator>();
		// Start leaves the happy face showing, so a customer looks happy until Update first picks
		// a face from currentTym.
		transform.FindChild("customerImg_happy").gameObject.SetActive(true);
		transform.FindChild("customerImg_normal").gameObject.SetActive(false);
		transform.FindChild("customerImg_sad").gameObject.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () 
	{
		// A parent named anything other than customer_1 to customer_4 matches no branch, so its
		// faces and sorting keep whatever state they had. The four branches are identical apart
		// from which generator slot they compare with.
		if(transform.parent.name == "customer_1")
		{
			// Unity's Vector3 == tolerates tiny floating-point differences, so this holds once the
			// parent is effectively at customer_generator_forth.customer1's position.
			if(transform.parent.position == customer_generator_forth.customer1.transform.position)
			{
				// Nothing in this class re-enables the Animator, so once stopped it stays stopped
				// for this customer.
				GetComponent<Animator>().enabled = false;
				GetComponent<SpriteRenderer>().sortingOrder = -6;
				// These faces stay hidden only until the face choice below, which runs in the same
				// frame and always activates one of them, since one of the two order branches
				// always runs.
				transform.FindChild("customerImg_happy").gameObject.SetActive(false);
				transform.FindChild("customerImg_normal").gameObject.SetActive(false);
				transform.FindChild("customerImg_sad").gameObject.SetActive(false);
			}
			
			
			// While the parent's order child is shown, exactly one face is active and tracks
			// currentTym, so a falling timer moves it from happy to normal to sad: 75 shows happy,
			// 45 normal, 10 sad.
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if(transform.parent.GetComponent<customers_forth>().currentTym > 60)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 60 && transform.parent.GetComponent<customers_forth>().currentTym > 20)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 20)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
				}
			}
			
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				// With the order hidden, the face matching currentTym is activated but the other
				// two are not deactivated, so a face shown earlier stays on alongside it.
				if(transform.parent.GetComponent<customers_forth>().currentTym > 60)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					// Sorting order -7 places the face one step above the body, which is set to -8
					// below, so the face draws over it.
					transform.FindChild("customerImg_happy").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 60 && transform.parent.GetComponent<customers_forth>().currentTym > 20)
				{
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 20)
				{
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				// These run after the face choice on every frame the order is hidden, overriding
				// the -6 set when the parent is at its slot position.
				GetComponent<SpriteRenderer>().sortingOrder = -8;
				GetComponent<Animator>().enabled = false;
			}
		}
		
		else if(transform.parent.name == "customer_2")
		{
			// Same steps as the customer_1 branch against customer_generator_forth.customer2; a
			// change to any branch has to be made in all four to keep customers alike.
			if(transform.parent.position == customer_generator_forth.customer2.transform.position)
			{
				GetComponent<Animator>().enabled = false;
				GetComponent<SpriteRenderer>().sortingOrder = -6;
				transform.FindChild("customerImg_happy").gameObject.SetActive(false);
				transform.FindChild("customerImg_normal").gameObject.SetActive(false);
				transform.FindChild("customerImg_sad").gameObject.SetActive(false);
			}
			
			// Face thresholds are 60 and 20 here as in every branch and in customerSound_forth's
			// Update, which plays its sounds when currentTym reaches the same values.
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if(transform.parent.GetComponent<customers_forth>().currentTym > 60)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 60 && transform.parent.GetComponent<customers_forth>().currentTym > 20)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 20)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
				}
			}
			
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				// Reached whenever the order is hidden; the three checks together cover every
				// value above, between and below the thresholds.
				if(transform.parent.GetComponent<customers_forth>().currentTym > 60)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_happy").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 60 && transform.parent.GetComponent<customers_forth>().currentTym > 20)
				{
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 20)
				{
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				GetComponent<SpriteRenderer>().sortingOrder = -8;
				GetComponent<Animator>().enabled = false;
			}
		}
		
		else if(transform.parent.name == "customer_3")
		{
			// Compared with customer_generator_forth.customer3; a parent only reaches this branch
			// when it is named customer_3, so the parent's name must match its generator slot.
			if(transform.parent.position == customer_generator_forth.customer3.transform.position)
			{
				GetComponent<Animator>().enabled = false;
				GetComponent<SpriteRenderer>().sortingOrder = -6;
				transform.FindChild("customerImg_happy").gameObject.SetActive(false);
				transform.FindChild("customerImg_normal").gameObject.SetActive(false);
				transform.FindChild("customerImg_sad").gameObject.SetActive(false);
			}
			
			// A timer of 61 shows happy, 60 normal, 21 normal and 20 sad.
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if(transform.parent.GetComponent<customers_forth>().currentTym > 60)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 60 && transform.parent.GetComponent<customers_forth>().currentTym > 20)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 20)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
				}
			}
			
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				// Faces enabled here are never disabled in this branch, so if the timer falls from
				// 45 to 15 while the order is hidden both the normal and sad faces end up active.
				if(transform.parent.GetComponent<customers_forth>().currentTym > 60)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_happy").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 60 && transform.parent.GetComponent<customers_forth>().currentTym > 20)
				{
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 20)
				{
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				GetComponent<SpriteRenderer>().sortingOrder = -8;
				GetComponent<Animator>().enabled = false;
			}
		}
		
		else if(transform.parent.name == "customer_4")
		{
			// Compared with customer_generator_forth.customer4, the last of the four slots
			// handled.
			if(transform.parent.position == customer_generator_forth.customer4.transform.position)
			{
				GetComponent<Animator>().enabled = false;
				GetComponent<SpriteRenderer>().sortingOrder = -6;
				transform.FindChild("customerImg_happy").gameObject.SetActive(false);
				transform.FindChild("customerImg_normal").gameObject.SetActive(false);
				transform.FindChild("customerImg_sad").gameObject.SetActive(false);
			}
			
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if(transform.parent.GetComponent<customers_forth>().currentTym > 60)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 60 && transform.parent.GetComponent<customers_forth>().currentTym > 20)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 20)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
				}
			}
			
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if(transform.parent.GetComponent<customers_forth>().currentTym > 60)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_happy").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 60 && transform.parent.GetComponent<customers_forth>().currentTym > 20)
				{
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_forth>().currentTym <= 20)
				{
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				GetComponent<SpriteRenderer>().sortingOrder = -8;
				GetComponent<Animator>().enabled = false;
			}
		}
	}
}
