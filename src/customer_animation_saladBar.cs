/*
 * Shows one of three face images on a salad-bar customer, based on that customer's parent object.
 * Start clears the Animator's mood bools and shows only the happy image. Each frame, Update picks
 * a branch from the parent's name (customer_1 to customer_4) and compares the parent's position
 * with the matching static object on customer_generator_saladBar. It then reads the parent's
 * "order" child and its customers_saladBar.currentTym to choose among customerImg_happy,
 * customerImg_normal and customerImg_sad. It also disables the Animator and sets sorting orders,
 * so the parent, its "order" child and this object's three image children must all exist before
 * the first Update.
 */
using UnityEngine;

public class customer_animation_saladBar : MonoBehaviour {
	/// <summary>
	/// Cached in Start. Update fetches the same Animator again with GetComponent instead of using
	/// this field.
	/// </summary>
	private Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		// The three mood parameters are cleared together, and nothing else in this class sets them
		// afterwards.
		anim.SetBool ("isHappy", false);
		anim.SetBool ("isNormal", false);
		anim.SetBool ("isSad", false);
		// Happy is the starting face. The other two images are hidden so that exactly one image is
		// visible before the first Update.
		transform.FindChild ("customerImg_happy").gameObject.SetActive(true);
		transform.FindChild ("customerImg_normal").gameObject.SetActive(false);
		transform.FindChild ("customerImg_sad").gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// The four name branches differ only in which generator field they compare against. A
		// parent with any other name gets no updates, and an object without a parent throws here.
		if (transform.parent.name == "customer_1") {

			// Unity's Vector3 equality is approximate, so this holds when the parent sits on this
			// slot's reference object from the generator. All faces are then hidden and the body
			// is drawn at -6. The order check below runs later in the same frame, so an image can
			// be switched back on before the frame renders.
			if (transform.parent.position == customer_generator_saladBar.customer1.transform.position) {
				GetComponent<Animator> ().enabled = false;
				transform.GetComponent<SpriteRenderer>().sortingOrder = -6;
				transform.FindChild ("customerImg_happy").gameObject.SetActive(false);
				transform.FindChild ("customerImg_normal").gameObject.SetActive(false);
				transform.FindChild ("customerImg_sad").gameObject.SetActive(false);
			}

			// FindChild returns null when the parent has no child named "order", and reading
			// gameObject from null throws. The parent must therefore keep that child.
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				// currentTym selects the mood in three bands: above 60 is happy, above 20 up to 60
				// is normal, and 20 or less is sad. For example, 45 fails this test and passes the
				// next, so only the normal image shows. Exactly 60 also gives normal, and exactly
				// 20 gives sad.
				if (transform.parent.GetComponent<customers_saladBar>().currentTym > 60.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if (transform.parent.GetComponent<customers_saladBar>().currentTym <= 60.0F && transform.parent.GetComponent<customers_saladBar>().currentTym > 20.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if (transform.parent.GetComponent<customers_saladBar>().currentTym <= 20.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
				}
			}
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				// With the order hidden, the same three bands choose one image to switch on and
				// move to sorting order -7.
				if(transform.parent.GetComponent<customers_saladBar>().currentTym > 60.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					// -7 is one step above the body's -8, set below. Within the same sorting
					// layer, the face therefore draws in front of the body.
					transform.FindChild("customerImg_happy").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_saladBar>().currentTym <= 60.0F && transform.parent.GetComponent<customers_saladBar>().currentTym > 20.0F)
				{
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_saladBar>().currentTym <= 20.0F)
				{
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				// Runs for every band, after the image choice, and puts the body one step behind
				// the face.
				transform.GetComponent<SpriteRenderer>().sortingOrder = -8;
				// Nothing in this class turns the Animator back on once it is disabled here or in
				// the position check.
				GetComponent<Animator> ().enabled = false;
			}
		} else if (transform.parent.name == "customer_2") {

			// Matching the generator's customer2 position hides every face and puts the body at
			// -6, just as for the first slot.
			if (transform.parent.position == customer_generator_saladBar.customer2.transform.position) {
				GetComponent<Animator> ().enabled = false;
				transform.GetComponent<SpriteRenderer>().sortingOrder = -6;
				transform.FindChild ("customerImg_happy").gameObject.SetActive(false);
				transform.FindChild ("customerImg_normal").gameObject.SetActive(false);
				transform.FindChild ("customerImg_sad").gameObject.SetActive(false);
			}
			
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if (transform.parent.GetComponent<customers_saladBar>().currentTym > 60.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if (transform.parent.GetComponent<customers_saladBar>().currentTym <= 60.0F && transform.parent.GetComponent<customers_saladBar>().currentTym > 20.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if (transform.parent.GetComponent<customers_saladBar>().currentTym <= 20.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
				}
			}
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if(transform.parent.GetComponent<customers_saladBar>().currentTym > 60.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_happy").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_saladBar>().currentTym <= 60.0F && transform.parent.GetComponent<customers_saladBar>().currentTym > 20.0F)
				{
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_saladBar>().currentTym <= 20.0F)
				{
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				// Put behind the face image, which was set to -7 just above.
				transform.GetComponent<SpriteRenderer>().sortingOrder = -8;
				GetComponent<Animator> ().enabled = false;
			}
		}else if (transform.parent.name == "customer_3") {

			if (transform.parent.position == customer_generator_saladBar.customer3.transform.position) {
				GetComponent<Animator> ().enabled = false;
				transform.GetComponent<SpriteRenderer>().sortingOrder = -6;
				transform.FindChild ("customerImg_happy").gameObject.SetActive(false);
				transform.FindChild ("customerImg_normal").gameObject.SetActive(false);
				transform.FindChild ("customerImg_sad").gameObject.SetActive(false);
			}
			
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if (transform.parent.GetComponent<customers_saladBar>().currentTym > 60.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if (transform.parent.GetComponent<customers_saladBar>().currentTym <= 60.0F && transform.parent.GetComponent<customers_saladBar>().currentTym > 20.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if (transform.parent.GetComponent<customers_saladBar>().currentTym <= 20.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
				}
			}
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if(transform.parent.GetComponent<customers_saladBar>().currentTym > 60.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_happy").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_saladBar>().currentTym <= 60.0F && transform.parent.GetComponent<customers_saladBar>().currentTym > 20.0F)
				{
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_saladBar>().currentTym <= 20.0F)
				{
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				// The body goes one step behind the chosen face, and the Animator stays off.
				transform.GetComponent<SpriteRenderer>().sortingOrder = -8;
				GetComponent<Animator> ().enabled = false;
			}
		} else if (transform.parent.name == "customer_4") {

			if (transform.parent.position == customer_generator_saladBar.customer4.transform.position) {
				GetComponent<Animator> ().enabled = false;
				transform.GetComponent<SpriteRenderer>().sortingOrder = -6;
				transform.FindChild ("customerImg_happy").gameObject.SetActive(false);
				transform.FindChild ("customerImg_normal").gameObject.SetActive(false);
				transform.FindChild ("customerImg_sad").gameObject.SetActive(false);
			}
			
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if (transform.parent.GetComponent<customers_saladBar>().currentTym > 60.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if (transform.parent.GetComponent<customers_saladBar>().currentTym <= 60.0F && transform.parent.GetComponent<customers_saladBar>().currentTym > 20.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.SetActive(false);
				}
				else if (transform.parent.GetComponent<customers_saladBar>().currentTym <= 20.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(false);
					transform.FindChild("customerImg_normal").gameObject.SetActive(false);
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
				}
			}
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				if(transform.parent.GetComponent<customers_saladBar>().currentTym > 60.0F)
				{
					transform.FindChild("customerImg_happy").gameObject.SetActive(true);
					transform.FindChild("customerImg_happy").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_saladBar>().currentTym <= 60.0F && transform.parent.GetComponent<customers_saladBar>().currentTym > 20.0F)
				{
					transform.FindChild("customerImg_normal").gameObject.SetActive(true);
					transform.FindChild("customerImg_normal").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				else if(transform.parent.GetComponent<customers_saladBar>().currentTym <= 20.0F)
				{
					transform.FindChild("customerImg_sad").gameObject.SetActive(true);
					transform.FindChild("customerImg_sad").gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7;
				}
				// As in the other branches, the body sits at -8, behind the face at -7, and the
				// Animator is switched off every frame that the order is hidden.
				transform.GetComponent<SpriteRenderer>().sortingOrder = -8;
				GetComponent<Animator> ().enabled = false;
			}
		}
	}
}
