/*
 * Builds a customer's order at start: it pops the next order size from the level loader's
 * custOrderNO list. It then pops one item index per order line from itemsArray and places a copy
 * of that item prefab in the first free of three slots under this object. Those lists are shared
 * queues, so customers consume entries in the order they start.
 */
using UnityEngine;

public class customerOrder_forth : MonoBehaviour {

	private GameObject order_1;
	private int orderedItemCount;
	public static int totalLevelItems = 0;
	private int totalItems = 0;
	private GameObject[] all_Item;
	private GameObject orderItem1 = null;
	private GameObject orderItem2 = null;
	private GameObject orderItem3 = null;

	private int customerOrderItemCount = 0;

	private static byte firstTymOrder = 0;

	private DataEntry_forth levelData;

	void Start () {

		levelData = GameObject.Find("levelLoader").GetComponent<DataEntry_forth>();

		findOrderItemsNo();
		generateOrder_mode1();
	
	}

	void findOrderItemsNo()
	{
		if(levelData.custOrderNO.Count > 0)
		{
			// With an empty list the count stays 0, which still yields one item.
			customerOrderItemCount = levelData.custOrderNO[0];
			levelData.custOrderNO.RemoveAt(0);
		}

	}

	void generateOrder_mode1()
	{
		int itemToOrder = 0;
		if(levelData.itemsArray.Count > 0)
		{
			itemToOrder = levelData.itemsArray[0];
			levelData.itemsArray.RemoveAt(0);
		}
		else
		{
			itemToOrder = 1;
		}
		// Decrementing before the check means a popped value N places N + 1 items: 2 runs the
		// count 1, 0, -1, placing three.
		customerOrderItemCount--;

		item_order_no(itemToOrder);

		if(customerOrderItemCount >= 0)
		{
			generateOrder_mode1();
		}
		else
		{
			return;
		}
	}

	/// <summary>
	/// With all three slots filled a call places nothing, though an itemsArray entry was already
	/// removed.
	/// </summary>
	void item_order_no(int i)
	{
		if(orderItem1 == null)
		{
			orderItem1 = Instantiate(levelData.all_Item[i]) as GameObject;
			orderItem1.transform.position = transform.FindChild("order1").gameObject.transform.position;
			orderItem1.transform.parent = this.transform;
			orderItem1.name = levelData.all_Item[i].name;
			orderItem1.GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
		else if(orderItem1 != null && orderItem2 == null)
		{
			orderItem2 = Instantiate(levelData.all_Item[i]) as GameObject;
			orderItem2.transform.position = transform.FindChild("order2").gameObject.transform.position;
			orderItem2.transform.parent = this.transform;
			orderItem2.GetComponent<SpriteRenderer>().sortingOrder = 2;
			orderItem2.name = levelData.all_Item[i].name;
		}
		else if(orderItem1 != null && orderItem2 != null && orderItem3 == null)
		{
			orderItem3 = Instantiate(levelData.all_Item[i]) as GameObject;
			orderItem3.transform.position = transform.FindChild("order3").gameObject.transform.position;
			orderItem3.transform.parent = this.transform;
			orderItem3.GetComponent<SpriteRenderer>().sortingOrder = 2;
			orderItem3.name = levelData.all_Item[i].name;
		}
	}

}
