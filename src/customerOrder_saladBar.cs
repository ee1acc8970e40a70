/*
 * Builds one customer's order by taking entries from queues shared across customers in
 * DataEntry_saladBar. Start first pops this customer's item count from custOrderNO. It then calls
 * generateOrder_mode1, which pops item indices from itemsArray and shows each one in the next free
 * slot of three. Because the lists are consumed from the head, customers take orders in the
 * sequence they start. During the tutorial, fixed items are forced for the first two customers.
 */
using UnityEngine;

public class customerOrder_saladBar : MonoBehaviour {
	
	GameObject order_1;
	int orderedItemCount, totalItems;
	GameObject[] all_Item;
	GameObject orderItem1, orderItem2, orderItem3;
	public static int totalLevelItems = 0;
	int customerOrderItemCount;
	private static byte firstTymOrder;
	DataEntry_saladBar levelData;
	
	void Start()
	{
		levelData = GameObject.Find ("levelLoader").GetComponent<DataEntry_saladBar> ();
		findOrderItemsNo();
		// Must run after findOrderItemsNo, because the recursion depends on
		// customerOrderItemCount.
		generateOrder_mode1 ();
	}
	
	void findOrderItemsNo()
	{
		if (levelData.custOrderNO.Count > 0) 
		{
			// If custOrderNO is empty, the count stays 0, which still yields one item.
			customerOrderItemCount = levelData.custOrderNO[0];
			levelData.custOrderNO.RemoveAt(0);
		}
	}
	
	void generateOrder_mode1()
	{
		// Falls back to index 0 when itemsArray is empty.
		int itemToOrder=0;
		if (levelData.itemsArray.Count > 0) 
		{
			itemToOrder = levelData.itemsArray[0];
			levelData.itemsArray.RemoveAt(0);
		} 
		customerOrderItemCount--;
		
		Debug.Log(GameObject.Find("customers_generate").GetComponent<customer_generator_saladBar>().currentNoOfCustomers);
		// The tutorial override applies on every pass of the recursion, so each item for these
		// customers is replaced.
		if (PlayerPrefsX.GetBool ("isTutorialActive") && GameObject.Find ("customers_generate").GetComponent<customer_generator_saladBar> ().currentNoOfCustomers == 1) {	
			itemToOrder = 0;	//1st customer orders a roti
			
			GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(1).gameObject.SetActive(true);
		} else if(PlayerPrefsX.GetBool ("isTutorialActive") && GameObject.Find ("customers_generate").GetComponent<customer_generator_saladBar> ().currentNoOfCustomers == 2){
			itemToOrder = 8;			//2nd customer orders item at index 8 i.e, tea
			
			GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(8).gameObject.SetActive(false);
			GameObject.Find("levelLoader").GetComponent<loadLevels_saladBar>().tutorial_panel.transform.GetChild(9).gameObject.SetActive(true);
			GameObject.Find("tea_place1").GetComponent<PolygonCollider2D>().enabled = true;
		}
		
		item_order_no (itemToOrder);
		// The count is decremented before this test, so a count of N places N+1 items. For
		// example, 2 goes to 1, 0 and then -1, placing three items.
		if (customerOrderItemCount >= 0)
			generateOrder_mode1 ();
		else
			return;
	}
	
	void item_order_no(int i)
	{
		// Fills order1, then order2, then order3. If all three are taken, the item is consumed
		// from the queue but not shown.
		if (orderItem1 == null) 
		{
			orderItem1 = Instantiate(levelData.all_Item[i]) as GameObject;
			orderItem1.transform.position = transform.FindChild ("order1").gameObject.transform.position;
			orderItem1.transform.parent = transform;
			// Uses the prefab's name so the clone lacks the "(Clone)" suffix.
			orderItem1.transform.name = levelData.all_Item[i].name;
			orderItem1.GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
		else if (orderItem1 != null && orderItem2 == null) 
		{
			orderItem2 = Instantiate(levelData.all_Item[i]) as GameObject;
			orderItem2.transform.position = transform.FindChild ("order2").gameObject.transform.position;
			orderItem2.transform.parent = transform;
			orderItem2.GetComponent<SpriteRenderer>().sortingOrder = 2;
			orderItem2.transform.name = levelData.all_Item[i].name;
		}
		else if (orderItem1 != null && orderItem2 != null && orderItem3 == null) 
		{
			orderItem3 = Instantiate(levelData.all_Item[i]) as GameObject;
			orderItem3.transform.position = transform.FindChild ("order3").gameObject.transform.position;
			orderItem3.transform.parent = transform;
			orderItem3.GetComponent<SpriteRenderer>().sortingOrder = 2;
			orderItem3.transform.name = levelData.all_Item[i].name;
		}		
	} 
}
