/*
 * Builds the setup for each of levels 1 to 60 from a hard-coded table: the money goals, a time
 * limit, how many of each item the level will ask for, and how many customers order one, two or
 * three items. Start clones the OrderMode_forth prefab, stores its direct children in all_Item and
 * then hides the clone. dataEntry first zeroes the counts, then fills them from a switch on
 * level_forth.selected_level, splitting some totals at random across product variants, and writes
 * the goals and time onto manager. It ends by calling SetData, which expands the counts into a
 * shuffled list of item codes, and arrangeCustomerOrderNo, which builds a shuffled list of order
 * sizes. itemsArray and custOrderNO hold those two lists, and totalLevelItems holds a shared copy
 * of the level's item total.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity calls Start once before the component's first frame. dataEntry is public and does not
/// depend on Start, since it touches only the count fields, manager and the two output lists.
/// </summary>
public class DataEntry_forth : MonoBehaviour {
	/// <summary>
	/// Static, so every instance and every other class see one shared value. dataEntry overwrites
	/// it for each level with the level's item total, for example 7 in level 1, which is 3 of code
	/// 19 plus 4 of code 0.
	/// </summary>
	public static int totalLevelItems;


	/// <summary>
	/// The hidden clone of OrderMode_forth made in Start. Its direct children are the objects that
	/// all_Item refers to.
	/// </summary>
	GameObject order_1;
	int orderedItemCount;
	/// <summary>
	/// The number of direct children of order_1, counted once in Start. find_AllItems uses it to
	/// stop filling all_Item.
	/// </summary>
	int totalItems;
	/// <summary>
	/// Although public, Start replaces this with a fresh 30-slot array, so anything assigned in the
	/// Inspector is dropped. Slots beyond the clone's child count stay null.
	/// </summary>
	public GameObject[] all_Item;
	int roti_count, rotiSalad_count, rotiNodle_count, rotiNacho_count, candy3_count, fry_count, tea_count, hotTea_count;
	/// <summary>
	/// After arrangeCustomerOrderNo runs, this holds one code per customer in shuffled order. The
	/// code is 0 for a customer counted by customerWithOrder1, 1 for customerWithOrder2 and 2 for
	/// customerWithOrder3.
	/// </summary>
	public List<int> custOrderNO = new List<int>();
	/// <summary>
	/// Every case of dataEntry's switch sets all three of these. initialValue does not reset them,
	/// so without a matching case they keep whatever value they held before.
	/// </summary>
	int customerWithOrder3, customerWithOrder2, customerWithOrder1;


	void Start () {
		// Allocated before the clone is scanned. The clone needs 30 or fewer direct children for
		// find_AllItems to store them all.
		all_Item = new GameObject[30];
		// Instantiate returns an Object, so the result is cast to GameObject before its transform
		// is read.
		order_1 = Instantiate (OrderMode_forth)as GameObject;

		// Iterating a Transform visits only its direct children, so deeper descendants are neither
		// counted nor stored.
		foreach(Transform go in order_1.transform){
			totalItems ++;
		}
		// This has to come after the count above, because totalItems is what bounds the copying
		// loop.
		find_AllItems ();
		// The clone is deactivated only after its children are recorded. The references in
		// all_Item still point at those children while they are inactive.
		order_1.SetActive (false);
	}

	/// <summary>
	/// Copies each direct child of order_1 into all_Item in hierarchy order, so all_Item[0] is the
	/// first child. One pass of the foreach brings count up to totalItems, which ends the while. If
	/// the clone has no children, the while body never runs and every slot stays null.
	/// </summary>
	void find_AllItems(){
		
		int count = 0;
		while (count < totalItems) {
			foreach(Transform order_item in order_1.transform){
				// count carries on across the whole pass, so the children land in consecutive
				// slots from 0 upward.
				all_Item [count] = order_item.gameObject;
				count++;
			}
		}
	}

	/// <summary>
	/// Writes one entry per customer, grouped as all the 0s, then the 1s, then the 2s, and then
	/// shuffles them. For level 1 (3, 2 and 0 customers) it first builds 0,0,0,1,1 and ends with
	/// some ordering of those five. The entries are added after anything custOrderNO already holds.
	/// </summary>
	void arrangeCustomerOrderNo(){
		// The list length is customerWithOrder1 + customerWithOrder2 + customerWithOrder3. In
		// levels 1 (5), 7 (9) and 53 (33) this matches manager.totalCustomers.
		for(int i = 0; i < customerWithOrder1 ;i++){
			custOrderNO.Add (0);
		}
		for(int i = 0; i < customerWithOrder2 ;i++){
			custOrderNO.Add (1);
		}
		for(int i = 0; i < customerWithOrder3 ;i++){
			custOrderNO.Add (2);
		}

		//shuffle them:
		int sizeOfOrderArray = custOrderNO.Count;
		// A Fisher–Yates shuffle: each position i swaps with a random index from i to the end. The
		// loop stops before the last position, which could only swap with itself. An empty or
		// one-entry list is left as it is.
		for(int i = 0; i < sizeOfOrderArray-1 ;i++){
			// Integer Random.Range excludes its upper bound, so randomValue falls in
			// i..sizeOfOrderArray-1 and always indexes inside the list.
			int randomValue = Random.Range (i, sizeOfOrderArray);
			int tempValue = custOrderNO[i];
			custOrderNO [i] = custOrderNO [randomValue];
			custOrderNO [randomValue] = tempValue;
		}
	}

	/// <summary>
	/// The level time in seconds. dataEntry builds it from the case value, a deduction by level
	/// band and the saved AddTimer bonus, then splits it into minutes and seconds for manager.
	/// </summary>
	private int time_total; 

	/// <summary>
	/// Item counts for a single level. initialValue zeroes them and the level cases set them.
	/// SetData turns each count into that many copies of one code: candy1 21, candy2 22, pizza 15,
	/// pizzaT1 to pizzaT3 16 to 18, coldrink1 19 and coldrink2 20.
	/// </summary>
	private int candy1_count;
	private int candy2_count;
	private int pizza_count;
	private int pizzaT1_count;
	private int pizzaT2_count;
	private int pizzaT3_count;
	/// <summary>
	/// seaFood_count and seaFoodT1_count to seaFoodT4_count are totals that dataEntry splits into
	/// the numbered variant fields below. SetData never reads these totals itself.
	/// </summary>
	private int seaFood_count;
	private int seaFoodT1_count;
	private int seaFoodT2_count;
	private int seaFoodT3_count;
	private int seaFoodT4_count;
	private int coldrink1_count;
	private int coldrink2_count;

	/// <summary>
	/// Shares for each variant, produced by divideInto2 or divideInto3, or copied straight from
	/// seaFood_count in levels 1 to 4. SetData maps seaFood1 to seaFood3 to codes 0 to 2, and
	/// seaFood1T1 through seaFood3T4 to codes 3 to 14.
	/// </summary>
	private int seaFood1_count;
	private int seaFood1T1_count;
	private int seaFood1T2_count;
	private int seaFood1T3_count;
	private int seaFood1T4_count;
	private int seaFood2_count;
	private int seaFood2T1_count;
	private int seaFood2T2_count;
	private int seaFood2T3_count;
	private int seaFood2T4_count;
	private int seaFood3_count;
	private int seaFood3T1_count;
	private int seaFood3T2_count;
	private int seaFood3T3_count;
	private int seaFood3T4_count;


	/// <summary>
	/// The prefab that Start clones. It has to be assigned in the Inspector, because Start passes
	/// it straight to Instantiate.
	/// </summary>
	public GameObject OrderMode_forth;
	/// <summary>
	/// SetData's output: one integer code from 0 to 22 for each item the level will ask for, in
	/// shuffled order.
	/// </summary>
	public List<int> itemsArray = new List<int>();



	/// <summary>
	/// Expands the counts into itemsArray. For each field it appends that field's code as many
	/// times as the count says, working in code order from 0 to 22, and then shuffles. In level 1,
	/// seaFood1_count is 4 and coldrink1_count is 3, so the list reads 0,0,0,0,19,19,19 before the
	/// shuffle. A count of zero adds nothing. The codes go after any entries already in the list.
	/// The added length is the sum of the counts, which equals totalLevelItems in levels such as 11
	/// and 58.
	/// </summary>
	void SetData(){

		// Codes 0 to 2 are the three sea food variants. Code 2 can only be non-zero in levels 28
		// and up, where divideInto3 fills seaFood3_count.
		for (int i = 0; i < seaFood1_count; i++) {
			itemsArray.Add (0);
		}
		for (int i = 0; i < seaFood2_count; i++) {
			itemsArray.Add (1);
		}

		for (int i = 0; i < seaFood3_count; i++) {
			itemsArray.Add (2);
		}



		// Codes 3 to 14 are ordered by variant first: 3 to 6 are the four T-shares of variant 1, 7
		// to 10 those of variant 2, and 11 to 14 those of variant 3.
		for (int i = 0; i < seaFood1T1_count; i++) {
			itemsArray.Add (3);
		}
		for (int i = 0; i < seaFood1T2_count; i++) {
			itemsArray.Add (4);
		}
		for (int i = 0; i < seaFood1T3_count; i++) {
			itemsArray.Add (5);
		}
		for (int i = 0; i < seaFood1T4_count; i++) {
			itemsArray.Add (6);
		}
		for (int i = 0; i < seaFood2T1_count; i++) {
			itemsArray.Add (7);
		}
		for (int i = 0; i < seaFood2T2_count; i++) {
			itemsArray.Add (8);
		}
		for (int i = 0; i < seaFood2T3_count; i++) {
			itemsArray.Add (9);
		}
		for (int i = 0; i < seaFood2T4_count; i++) {
			itemsArray.Add (10);
		}
		for (int i = 0; i < seaFood3T1_count; i++) {
			itemsArray.Add (11);
		}
		for (int i = 0; i < seaFood3T2_count; i++) {
			itemsArray.Add (12);
		}
		for (int i = 0; i < seaFood3T3_count; i++) {
			itemsArray.Add (13);
		}
		for (int i = 0; i < seaFood3T4_count; i++) {
			itemsArray.Add (14);
		}



		// Codes 15 to 22 are the items with a single variant, filled directly from the values the
		// level case sets.
		for (int i = 0; i < pizza_count; i++) {
			itemsArray.Add (15);
		}
		for (int i = 0; i < pizzaT1_count; i++) {
			itemsArray.Add (16);
		}
		for (int i = 0; i < pizzaT2_count; i++) {
			itemsArray.Add (17);
		}
		for (int i = 0; i < pizzaT3_count; i++) {
			itemsArray.Add (18);
		}
		for (int i = 0; i < coldrink1_count; i++) {
			itemsArray.Add (19);
		}
		for (int i = 0; i < coldrink2_count; i++) {
			itemsArray.Add (20);
		}
		for (int i = 0; i < candy1_count; i++) {
			itemsArray.Add (21);
		}
		for (int i = 0; i < candy2_count; i++) {
			itemsArray.Add (22);
		}


		//shuffle them:
		int sizeOfItemsArray = itemsArray.Count;
		// The same Fisher–Yates shuffle used for custOrderNO. This loop runs all the way to Count,
		// so its last pass can only pick i itself and changes nothing.
		for(int i = 0; i < sizeOfItemsArray ;i++){
			// randomValue falls in i..Count-1, because integer Random.Range excludes its upper
			// bound.
			int randomValue = Random.Range (i, sizeOfItemsArray);
			int tempValue = itemsArray[i];
			itemsArray [i] = itemsArray [randomValue];
			itemsArray [randomValue] = tempValue;
		}

	}

	/// <summary>
	/// Splits input_value into two non-negative parts that add up to it. out1 comes from integer
	/// Random.Range(0, input_value), which excludes the upper bound, so out1 is 0 to input_value-1
	/// and out2 is at least 1 for a positive input. With 8, out1 might be 3, which gives out2 = 5.
	/// out1 can be 0, sending all 8 to out2, but it is never 8.
	/// </summary>
	void divideInto2(int input_value, out int out1, out int out2){
		out1 = Random.Range (0, input_value);
		// Taking the rest as a difference means the two parts always add back exactly to
		// input_value.
		out2 = (input_value - out1);
	}

	/// <summary>
	/// Splits input_value into three non-negative parts that add up to it. out1 is drawn first,
	/// out2 is drawn from what remains, and out3 takes the rest, so out3 is at least 1 for a
	/// positive input. With 5: if out1 = 2, the next draw is Random.Range(0, 3); say it gives 1,
	/// then out3 = 5 - 2 - 1 = 2. With 1, as in level 58, both draws are Random.Range(0, 1) = 0, so
	/// out3 = 1.
	/// </summary>
	void divideInto3(int input_value, out int out1, out int out2, out int out3){
		out1 = Random.Range (0, input_value);
		// The upper bound is input_value - out1, so out2 cannot exceed what is left and out3 never
		// goes negative.
		out2 = Random.Range (0, input_value - out1);
		out3 = (input_value - out1-out2);
	}

	/// <summary>
	/// Zeroes time_total and every item count, including the sea food totals and all fifteen
	/// variant shares. The level cases assign only the fields they use, so without this reset one
	/// level's values would carry into the next.
	/// </summary>
	void initialValue(){
		time_total = 0;
		coldrink1_count = 0;
		coldrink2_count = 0;
		pizza_count = 0;
		pizzaT1_count = 0;
		pizzaT2_count = 0;
		pizzaT3_count = 0;
		seaFood_count = 0;
		seaFoodT1_count = 0;
		seaFoodT2_count = 0;
		seaFoodT3_count = 0;
		seaFoodT4_count = 0;
		candy1_count = 0;
		candy2_count = 0;

		seaFood1_count = 0;
		seaFood1T1_count = 0;
		seaFood1T2_count = 0;
		seaFood1T3_count = 0;
		seaFood1T4_count = 0;
		seaFood2_count = 0;
		seaFood2T1_count = 0;
		seaFood2T2_count = 0;
		seaFood2T3_count = 0;
		seaFood2T4_count = 0;
		seaFood3_count = 0;
		seaFood3T1_count = 0;
		seaFood3T2_count = 0;
		seaFood3T3_count = 0;
		seaFood3T4_count = 0;
	}





	/// <summary>
	/// Loads the level in level_forth.selected_level. It resets the counts, assigns the level's
	/// numbers in the switch, adjusts and stores the time, and then builds itemsArray and
	/// custOrderNO. The order matters, because SetData and arrangeCustomerOrderNo read the fields
	/// the switch writes. For a level with no case, none of the assignments run: the item counts
	/// stay zero and the manager values stay as they were.
	/// </summary>
	public void dataEntry(){
		// This must come before the switch. A level without pizza, for example, would otherwise
		// keep the previous level's pizza_count.
		initialValue ();

		switch (level_forth.selected_level) {


		// Level 1 uses only codes 0 and 19. seaFood1_count takes all of seaFood_count, so every
		// sea food item is one variant. totalLevelItems 7 equals 3 + 4, and the customers add up
		// to 3 + 2 + 0 = 5.
		case 1:
			// levelMaximumMoney and levelTarget are written onto manager. In levels 1 to 5 the
			// target is half the maximum, rounded down, for example 120 of 240 and 158 of 317.
			manager.levelMaximumMoney = 240;
			manager.levelTarget = 120;
			// Base seconds before the band deduction. Level 1 loses nothing, so with no AddTimer
			// bonus it comes out as 0 minutes 35 seconds.
			time_total = 35;
			totalLevelItems = 7;

			coldrink1_count = 3;
			seaFood_count = 4;
			seaFood1_count = seaFood_count;

			customerWithOrder1 = 3;
			customerWithOrder2 = 2;
			customerWithOrder3 = 0;
			manager.totalCustomers = 5;

			break;


		// Level 2 keeps the same two item kinds with more sea food: 3 + 6 = 9 items and 3 + 3 + 0
		// = 6 customers.
		case 2:
			manager.levelMaximumMoney = 280;
			manager.levelTarget = 140;
			time_total = 45;
			totalLevelItems = 9;

			coldrink1_count = 3;
			seaFood_count = 6;
			seaFood1_count = seaFood_count;

			customerWithOrder1 = 3;
			customerWithOrder2 = 3;
			customerWithOrder3 = 0;
			manager.totalCustomers = 6;

			break;


		// Level 3 adds candy1 (code 21), making 2 + 6 + 4 = 12 items. It is also the first level
		// with a customer who orders three items.
		case 3:
			manager.levelMaximumMoney = 317;
			manager.levelTarget = 158;
			time_total = 44;
			totalLevelItems = 12;

			coldrink1_count = 2;
			seaFood_count = 6;
			seaFood1_count = seaFood_count;
			candy1_count = 4;

			customerWithOrder1 = 3;
			customerWithOrder2 = 3;
			customerWithOrder3 = 1;
			manager.totalCustomers = 7;

			break;


		// Level 4: 4 + 7 + 5 = 16 items and 3 + 2 + 3 = 8 customers.
		case 4:
			manager.levelMaximumMoney = 434;
			manager.levelTarget = 217;
			time_total = 68;
			totalLevelItems = 16;

			coldrink1_count = 4;
			seaFood_count = 7;
			seaFood1_count = seaFood_count;
			candy1_count = 5;

			customerWithOrder1 = 3;
			customerWithOrder2 = 2;
			customerWithOrder3 = 3;
			manager.totalCustomers = 8;

			break;


		// Level 5 is the first to split sea food across two variants. With 8, seaFood1 gets 0 to 7
		// and seaFood2 gets the remaining 8 down to 1.
		case 5:
			manager.levelMaximumMoney = 438;
			manager.levelTarget = 219;
			time_total = 66;
			totalLevelItems = 18;

			coldrink1_count = 4;
			seaFood_count = 8;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			candy1_count = 6;

			customerWithOrder1 = 3;
			customerWithOrder2 = 3;
			customerWithOrder3 = 3;
			manager.totalCustomers = 9;

			break;


		// Level 6 introduces pizza (code 15). Its target is 306 of 510, or 60 percent of the
		// maximum.
		case 6:
			manager.levelMaximumMoney = 510;
			manager.levelTarget = 306;
			time_total = 75;
			totalLevelItems = 19;

			coldrink1_count = 4;
			pizza_count = 5;
			seaFood_count = 7;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			candy1_count = 3;

			customerWithOrder1 = 4;
			customerWithOrder2 = 3;
			customerWithOrder3 = 3;
			manager.totalCustomers = 10;

			break;


		case 7:
			manager.levelMaximumMoney = 516;
			manager.levelTarget = 309;
			time_total = 71;
			totalLevelItems = 19;

			coldrink1_count = 3;
			pizza_count = 6;
			seaFood_count = 6;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			candy1_count = 4;

			customerWithOrder1 = 3;
			customerWithOrder2 = 2;
			customerWithOrder3 = 4;
			manager.totalCustomers = 9;

			break;


		// Level 8 is the first in the 8–15 band, so its 95 base seconds lose 30 after the switch.
		// That leaves 65 seconds, or 1 minute 5 seconds with no bonus.
		case 8:
			manager.levelMaximumMoney = 640;
			manager.levelTarget = 384;
			time_total = 95;
			totalLevelItems = 23;

			coldrink1_count = 5;
			pizza_count = 5;
			seaFood_count = 8;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			candy1_count = 5;

			customerWithOrder1 = 3;
			customerWithOrder2 = 4;
			customerWithOrder3 = 4;
			manager.totalCustomers = 11;

			break;


		// Level 9 adds pizzaT1 (code 16): 4 + 4 + 4 + 6 + 4 = 22 items.
		case 9:
			manager.levelMaximumMoney = 726;
			manager.levelTarget = 435;
			time_total = 98;
			totalLevelItems = 22;

			coldrink1_count = 4;
			pizza_count = 4;
			pizzaT1_count = 4;
			seaFood_count = 6;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			candy1_count = 4;

			customerWithOrder1 = 5;
			customerWithOrder2 = 4;
			customerWithOrder3 = 3;
			manager.totalCustomers = 12;

			break;


		// Level 10: 126 base seconds minus 30 is 96, which is 1 minute 36 seconds with no bonus.
		// Customers are 4 + 4 + 6 = 14.
		case 10:
			manager.levelMaximumMoney = 886;
			manager.levelTarget = 531;
			time_total = 126;
			totalLevelItems = 30;

			coldrink1_count = 7;
			pizza_count = 3;
			pizzaT1_count = 5;
			seaFood_count = 8;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			candy1_count = 7;

			customerWithOrder1 = 4;
			customerWithOrder2 = 4;
			customerWithOrder3 = 6;
			manager.totalCustomers = 14;

			break;


		// Level 11 splits a second total. seaFoodT1_count of 4 is shared between seaFood1T1 and
		// seaFood2T1 (codes 3 and 7). The items come to 5 + 6 + 4 + 8 + 4 + 5 = 32.
		case 11:
			manager.levelMaximumMoney = 1050;
			manager.levelTarget = 740;
			time_total = 140;
			totalLevelItems = 32;

			coldrink1_count = 5;
			pizza_count = 6;
			pizzaT1_count = 4;
			seaFood_count = 8;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 4;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			candy1_count = 5;

			customerWithOrder1 = 3;
			customerWithOrder2 = 4;
			customerWithOrder3 = 7;
			manager.totalCustomers = 14;

			break;


		case 12:
			manager.levelMaximumMoney = 1109;
			manager.levelTarget = 776;
			time_total = 141;
			totalLevelItems = 33;

			coldrink1_count = 5;
			pizza_count = 7;
			pizzaT1_count = 4;
			seaFood_count = 7;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 4;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			candy1_count = 6;

			customerWithOrder1 = 5;
			customerWithOrder2 = 5;
			customerWithOrder3 = 6;
			manager.totalCustomers = 16;

			break;


		// Level 13 adds pizzaT2 (code 17).
		case 13:
			manager.levelMaximumMoney = 1230;
			manager.levelTarget = 861;
			time_total = 160;
			totalLevelItems = 36;

			coldrink1_count = 6;
			pizza_count = 5;
			pizzaT1_count = 4;
			pizzaT2_count = 5;
			seaFood_count = 6;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 5;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			candy1_count = 5;

			customerWithOrder1 = 5;
			customerWithOrder2 = 8;
			customerWithOrder3 = 5;
			manager.totalCustomers = 18;

			break;


		case 14:
			manager.levelMaximumMoney = 1387;
			manager.levelTarget = 970;
			time_total = 169;
			totalLevelItems = 37;

			coldrink1_count = 5;
			pizza_count = 5;
			pizzaT1_count = 5;
			pizzaT2_count = 5;
			seaFood_count = 8;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 5;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			candy1_count = 4;

			customerWithOrder1 = 5;
			customerWithOrder2 = 4;
			customerWithOrder3 = 8;
			manager.totalCustomers = 17;

			break;


		// Level 15 also splits seaFoodT2, into codes 4 and 8.
		case 15:
			manager.levelMaximumMoney = 1485;
			manager.levelTarget = 1039;
			time_total = 171;
			totalLevelItems = 39;

			coldrink1_count = 4;
			pizza_count = 4;
			pizzaT1_count = 4;
			pizzaT2_count = 6;
			seaFood_count = 3;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 5;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 7;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			candy1_count = 6;

			customerWithOrder1 = 6;
			customerWithOrder2 = 6;
			customerWithOrder3 = 7;
			manager.totalCustomers = 19;

			break;


		// Level 16 opens the 16–30 band, where 50 seconds are taken off: 185 - 50 = 135 seconds.
		// It has no customers ordering one item (0 + 7 + 9 = 16), so custOrderNO holds only 1s and
		// 2s.
		case 16:
			manager.levelMaximumMoney = 1540;
			manager.levelTarget = 1078;
			time_total = 185;
			totalLevelItems = 41;

			coldrink1_count = 6;
			pizza_count = 6;
			pizzaT1_count = 4;
			pizzaT2_count = 5;
			seaFood_count = 4;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 5;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 6;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			candy1_count = 5;

			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 9;
			manager.totalCustomers = 16;

			break;


		// Level 17 also splits seaFoodT3, into codes 5 and 9.
		case 17:
			manager.levelMaximumMoney = 1674;
			manager.levelTarget = 1171;
			time_total = 187;
			totalLevelItems = 43;

			coldrink1_count = 3;
			pizza_count = 4;
			pizzaT1_count = 5;
			pizzaT2_count = 5;
			seaFood_count = 5;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 5;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 5;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 4;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			candy1_count = 7;

			customerWithOrder1 = 0;
			customerWithOrder2 = 11;
			customerWithOrder3 = 7;
			manager.totalCustomers = 18;

			break;


		case 18:
			manager.levelMaximumMoney = 1662;
			manager.levelTarget = 1163;
			time_total = 192;
			totalLevelItems = 46;

			coldrink1_count = 8;
			pizza_count = 4;
			pizzaT1_count = 3;
			pizzaT2_count = 4;
			seaFood_count = 3;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 5;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 6;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 5;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			candy1_count = 8;

			customerWithOrder1 = 0;
			customerWithOrder2 = 8;
			customerWithOrder3 = 10;
			manager.totalCustomers = 18;

			break;


		// Level 19 adds pizzaT3 (code 18). Its time is 152 - 50 = 102 seconds, or 1 minute 42
		// seconds.
		case 19:
			manager.levelMaximumMoney = 1896;
			manager.levelTarget = 1327;
			time_total = 152;
			totalLevelItems = 48;

			coldrink1_count = 9;
			pizza_count = 4;
			pizzaT1_count = 5;
			pizzaT2_count = 6;
			pizzaT3_count = 4;
			seaFood_count = 5;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 4;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 3;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 5;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			candy1_count = 3;

			customerWithOrder1 = 0;
			customerWithOrder2 = 9;
			customerWithOrder3 = 10;
			manager.totalCustomers = 19;

			break;


		case 20:
			manager.levelMaximumMoney = 2127;
			manager.levelTarget = 1488;
			time_total = 160;
			totalLevelItems = 52;

			coldrink1_count = 5;
			pizza_count = 5;
			pizzaT1_count = 4;
			pizzaT2_count = 4;
			pizzaT3_count = 7;
			seaFood_count = 6;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 5;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 5;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 6;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			candy1_count = 5;


			customerWithOrder1 = 0;
			customerWithOrder2 = 11;
			customerWithOrder3 = 10;
			manager.totalCustomers = 21;

			break;


		// Level 21 adds candy2 (code 22). Its time is 170 - 50 = 120 seconds, exactly 2 minutes.
		case 21:
			manager.levelMaximumMoney = 2168;
			manager.levelTarget = 1734;
			time_total = 170;
			totalLevelItems = 55;

			coldrink1_count = 9;
			pizza_count = 4;
			pizzaT1_count = 5;
			pizzaT2_count = 5;
			pizzaT3_count = 4;
			seaFood_count = 6;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 7;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 5;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 5;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			candy1_count = 2;
			candy2_count = 3;


			customerWithOrder1 = 0;
			customerWithOrder2 = 11;
			customerWithOrder3 = 11;
			manager.totalCustomers = 22;

			break;


		case 22:
			manager.levelMaximumMoney = 2148;
			manager.levelTarget = 1718;
			time_total = 160;
			totalLevelItems = 57;

			coldrink1_count = 4;
			pizza_count = 5;
			pizzaT1_count = 6;
			pizzaT2_count = 6;
			pizzaT3_count = 4;
			seaFood_count = 6;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 4;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 7;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 4;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			candy1_count = 5;
			candy2_count = 6;


			customerWithOrder1 = 0;
			customerWithOrder2 = 12;
			customerWithOrder3 = 11;
			manager.totalCustomers = 23;

			break;


		// Level 23 adds coldrink2 (code 20).
		case 23:
			manager.levelMaximumMoney = 2125;
			manager.levelTarget = 1700;
			time_total = 169;
			totalLevelItems = 58;

			coldrink1_count = 6;
			coldrink2_count = 4;
			pizza_count = 5;
			pizzaT1_count = 5;
			pizzaT2_count = 5;
			pizzaT3_count = 3;
			seaFood_count = 6;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 4;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 5;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 6;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			candy1_count = 4;
			candy2_count = 5;


			customerWithOrder1 = 0;
			customerWithOrder2 = 11;
			customerWithOrder3 = 12;
			manager.totalCustomers = 23;

			break;


		case 24:
			manager.levelMaximumMoney = 2243;
			manager.levelTarget = 1794;
			time_total = 178;
			totalLevelItems = 60;

			coldrink1_count = 4;
			coldrink2_count = 7;
			pizza_count = 3;
			pizzaT1_count = 6;
			pizzaT2_count = 5;
			pizzaT3_count = 5;
			seaFood_count = 7;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 6;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 5;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 4;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			candy1_count = 3;
			candy2_count = 5;


			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 16;
			manager.totalCustomers = 22;

			break;


		// Level 25 also splits seaFoodT4, into codes 6 and 10. All five sea food totals are now
		// shared between two variants.
		case 25:
			manager.levelMaximumMoney = 2381;
			manager.levelTarget = 1904;
			time_total = 182;
			totalLevelItems = 62;

			coldrink1_count = 3;
			coldrink2_count = 5;
			pizza_count = 6;
			pizzaT1_count = 5;
			pizzaT2_count = 7;
			pizzaT3_count = 6;
			seaFood_count = 5;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 4;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 3;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 4;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			seaFoodT4_count = 5;
			divideInto2 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count);
			candy1_count = 4;
			candy2_count = 5;


			customerWithOrder1 = 0;
			customerWithOrder2 = 4;
			customerWithOrder3 = 18;
			manager.totalCustomers = 22;

			break;


		case 26:
			manager.levelMaximumMoney = 2385;
			manager.levelTarget = 1908;
			time_total = 186;
			totalLevelItems = 64;

			coldrink1_count = 6;
			coldrink2_count = 5;
			pizza_count = 4;
			pizzaT1_count = 3;
			pizzaT2_count = 5;
			pizzaT3_count = 6;
			seaFood_count = 7;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 5;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 3;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 5;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			seaFoodT4_count = 5;
			divideInto2 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count);
			candy1_count = 5;
			candy2_count = 5;


			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 18;
			manager.totalCustomers = 23;

			break;


		case 27:
			manager.levelMaximumMoney = 2483;
			manager.levelTarget = 1986;
			time_total = 190;
			totalLevelItems = 66;

			coldrink1_count = 7;
			coldrink2_count = 4;
			pizza_count = 3;
			pizzaT1_count = 4;
			pizzaT2_count = 5;
			pizzaT3_count = 5;
			seaFood_count = 4;
			divideInto2 (seaFood_count, out seaFood1_count, out seaFood2_count);
			seaFoodT1_count = 5;
			divideInto2 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count);
			seaFoodT2_count = 6;
			divideInto2 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count);
			seaFoodT3_count = 6;
			divideInto2 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count);
			seaFoodT4_count = 6;
			divideInto2 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count);
			candy1_count = 5;
			candy2_count = 6;


			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 18;
			manager.totalCustomers = 24;

			break;


		// Level 28 moves to divideInto3, so a third variant appears and codes 2 and 11 to 14 are
		// filled. Each third share gets at least 1 of its total.
		case 28:
			manager.levelMaximumMoney = 2436;
			manager.levelTarget = 1948;
			time_total = 194;
			totalLevelItems = 68;

			coldrink1_count = 8;
			coldrink2_count = 6;
			pizza_count = 3;
			pizzaT1_count = 3;
			pizzaT2_count = 3;
			pizzaT3_count = 9;
			seaFood_count = 5;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 4;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 6;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 4;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 7;
			candy2_count = 5;


			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 18;
			manager.totalCustomers = 25;

			break;


		case 29:
			manager.levelMaximumMoney = 2448;
			manager.levelTarget = 1958;
			time_total = 200;
			totalLevelItems = 69;

			coldrink1_count = 7;
			coldrink2_count = 9;
			pizza_count = 4;
			pizzaT1_count = 5;
			pizzaT2_count = 5;
			pizzaT3_count = 6;
			seaFood_count = 5;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 3;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 4;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 5;
			candy2_count = 6;


			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 19;
			manager.totalCustomers = 25;

			break;


		case 30:
			manager.levelMaximumMoney = 2675;
			manager.levelTarget = 2140;
			time_total = 212;
			totalLevelItems = 70;

			coldrink1_count = 6;
			coldrink2_count = 7;
			pizza_count = 5;
			pizzaT1_count = 6;
			pizzaT2_count = 6;
			pizzaT3_count = 7;
			seaFood_count = 7;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 4;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 5;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 4;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 3;
			candy2_count = 5;


			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 20;
			manager.totalCustomers = 25;

			break;


		// Level 31 opens the last band, which takes off 60 seconds: 210 - 60 = 150, or 2 minutes
		// 30 seconds.
		case 31:
			manager.levelMaximumMoney = 2650;
			manager.levelTarget = 2120;
			time_total = 210;
			totalLevelItems = 71;

			coldrink1_count = 6;
			coldrink2_count = 9;
			pizza_count = 4;
			pizzaT1_count = 5;
			pizzaT2_count = 4;
			pizzaT3_count = 5;
			seaFood_count = 5;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 6;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 7;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 5;
			candy2_count = 5;


			customerWithOrder1 = 0;
			customerWithOrder2 = 4;
			customerWithOrder3 = 21;
			manager.totalCustomers = 25;

			break;


		case 32:
			manager.levelMaximumMoney = 2783;
			manager.levelTarget = 2226;
			time_total = 220;
			totalLevelItems = 75;

			coldrink1_count = 7;
			coldrink2_count = 7;
			pizza_count = 5;
			pizzaT1_count = 4;
			pizzaT2_count = 6;
			pizzaT3_count = 6;
			seaFood_count = 8;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 7;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 5;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 4;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 4;
			candy2_count = 7;


			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 21;
			manager.totalCustomers = 27;

			break;


		case 33:
			manager.levelMaximumMoney = 2776;
			manager.levelTarget = 2220;
			time_total = 218;
			totalLevelItems = 76;

			coldrink1_count = 6;
			coldrink2_count = 7;
			pizza_count = 6;
			pizzaT1_count = 5;
			pizzaT2_count = 7;
			pizzaT3_count = 7;
			seaFood_count = 5;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 4;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 6;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 6;
			candy2_count = 7;


			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 22;
			manager.totalCustomers = 27;

			break;


		case 34:
			manager.levelMaximumMoney = 3078;
			manager.levelTarget = 2462;
			time_total = 238;
			totalLevelItems = 81;

			coldrink1_count = 5;
			coldrink2_count = 6;
			pizza_count = 7;
			pizzaT1_count = 8;
			pizzaT2_count = 6;
			pizzaT3_count = 7;
			seaFood_count = 8;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 9;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 4;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 5;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 4;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 5;
			candy2_count = 7;


			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 23;
			manager.totalCustomers = 29;

			break;


		case 35:
			manager.levelMaximumMoney = 2888;
			manager.levelTarget = 2310;
			time_total = 232;
			totalLevelItems = 80;

			coldrink1_count = 9;
			coldrink2_count = 7;
			pizza_count = 5;
			pizzaT1_count = 6;
			pizzaT2_count = 5;
			pizzaT3_count = 6;
			seaFood_count = 8;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 6;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 5;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 4;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 6;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 7;
			candy2_count = 6;


			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 22;
			manager.totalCustomers = 29;

			break;


		case 36:
			manager.levelMaximumMoney = 3143;
			manager.levelTarget = 2514;
			time_total = 247;
			totalLevelItems = 83;

			coldrink1_count = 9;
			coldrink2_count = 8;
			pizza_count = 5;
			pizzaT1_count = 6;
			pizzaT2_count = 6;
			pizzaT3_count = 7;
			seaFood_count = 4;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 5;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 7;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 10;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 5;
			candy2_count = 6;


			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 23;
			manager.totalCustomers = 30;

			break;


		case 37:
			manager.levelMaximumMoney = 3004;
			manager.levelTarget = 2403;
			time_total = 244;
			totalLevelItems = 86;

			coldrink1_count = 10;
			coldrink2_count = 9;
			pizza_count = 4;
			pizzaT1_count = 6;
			pizzaT2_count = 7;
			pizzaT3_count = 5;
			seaFood_count = 6;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 7;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 5;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 6;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 7;
			candy2_count = 9;


			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 24;
			manager.totalCustomers = 31;

			break;


		case 38:
			manager.levelMaximumMoney = 2912;
			manager.levelTarget = 2329;
			time_total = 238;
			totalLevelItems = 85;

			coldrink1_count = 8;
			coldrink2_count = 11;
			pizza_count = 5;
			pizzaT1_count = 4;
			pizzaT2_count = 6;
			pizzaT3_count = 6;
			seaFood_count = 6;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 6;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 5;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 6;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 9;
			candy2_count = 8;


			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 25;
			manager.totalCustomers = 30;

			break;


		case 39:
			manager.levelMaximumMoney = 3364;
			manager.levelTarget = 2691;
			time_total = 264;
			totalLevelItems = 88;

			coldrink1_count = 7;
			coldrink2_count = 9;
			pizza_count = 6;
			pizzaT1_count = 5;
			pizzaT2_count = 9;
			pizzaT3_count = 7;
			seaFood_count = 8;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 7;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 6;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 7;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 6;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 5;
			candy2_count = 6;


			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 26;
			manager.totalCustomers = 31;

			break;


		case 40:
			manager.levelMaximumMoney = 3424;
			manager.levelTarget = 2739;
			time_total = 265;
			totalLevelItems = 90;

			coldrink1_count = 6;
			coldrink2_count = 8;
			pizza_count = 7;
			pizzaT1_count = 8;
			pizzaT2_count = 8;
			pizzaT3_count = 9;
			seaFood_count = 5;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 6;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 7;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 8;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 7;
			candy2_count = 6;


			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 26;
			manager.totalCustomers = 32;

			break;


		case 41:
			manager.levelMaximumMoney = 3374;
			manager.levelTarget = 2699;
			time_total = 252;
			totalLevelItems = 87;

			coldrink1_count = 5;
			coldrink2_count = 4;
			pizza_count = 7;
			pizzaT1_count = 9;
			pizzaT2_count = 6;
			pizzaT3_count = 9;
			seaFood_count = 7;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 7;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 8;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 6;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 7;
			candy2_count = 7;


			customerWithOrder1 = 0;
			customerWithOrder2 = 3;
			customerWithOrder3 = 27;
			manager.totalCustomers = 30;

			break;


		case 42:
			manager.levelMaximumMoney = 3243;
			manager.levelTarget = 2594;
			time_total = 261;
			totalLevelItems = 92;

			coldrink1_count = 8;
			coldrink2_count = 9;
			pizza_count = 9;
			pizzaT1_count = 7;
			pizzaT2_count = 8;
			pizzaT3_count = 6;
			seaFood_count = 5;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 9;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 5;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 4;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 6;
			candy2_count = 11;


			customerWithOrder1 = 0;
			customerWithOrder2 = 4;
			customerWithOrder3 = 28;
			manager.totalCustomers = 32;

			break;


		case 43:
			manager.levelMaximumMoney = 3037;
			manager.levelTarget = 2429;
			time_total = 254;
			totalLevelItems = 89;

			coldrink1_count = 11;
			coldrink2_count = 12;
			pizza_count = 4;
			pizzaT1_count = 5;
			pizzaT2_count = 7;
			pizzaT3_count = 7;
			seaFood_count = 5;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 6;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 5;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 6;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 8;
			candy2_count = 8;


			customerWithOrder1 = 0;
			customerWithOrder2 = 1;
			customerWithOrder3 = 29;
			manager.totalCustomers = 30;

			break;


		case 44:
			manager.levelMaximumMoney = 3465;
			manager.levelTarget = 2772;
			time_total = 273;
			totalLevelItems = 94;

			coldrink1_count = 9;
			coldrink2_count = 9;
			pizza_count = 5;
			pizzaT1_count = 7;
			pizzaT2_count = 8;
			pizzaT3_count = 7;
			seaFood_count = 6;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 8;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 9;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 6;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 8;
			candy2_count = 7;


			customerWithOrder1 = 0;
			customerWithOrder2 = 2;
			customerWithOrder3 = 30;
			manager.totalCustomers = 32;

			break;


		// In level 45 every customer orders three items (0 + 0 + 32). custOrderNO is therefore 32
		// entries of 2, and the shuffle does not change it.
		case 45:
			manager.levelMaximumMoney = 3590;
			manager.levelTarget = 2872;
			time_total = 277;
			totalLevelItems = 96;

			coldrink1_count = 7;
			coldrink2_count = 8;
			pizza_count = 7;
			pizzaT1_count = 8;
			pizzaT2_count = 5;
			pizzaT3_count = 7;
			seaFood_count = 7;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 8;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 9;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 7;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 7;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 8;
			candy2_count = 8;


			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 32;
			manager.totalCustomers = 32;

			break;


		case 46:
			manager.levelMaximumMoney = 3637;
			manager.levelTarget = 2909;
			time_total = 282;
			totalLevelItems = 99;

			coldrink1_count = 8;
			coldrink2_count = 9;
			pizza_count = 4;
			pizzaT1_count = 7;
			pizzaT2_count = 8;
			pizzaT3_count = 8;
			seaFood_count = 7;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 6;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 7;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 8;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 9;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 9;
			candy2_count = 9;


			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 33;
			manager.totalCustomers = 33;

			break;


		case 47:
			manager.levelMaximumMoney = 3557;
			manager.levelTarget = 2845;
			time_total = 280;
			totalLevelItems = 96;

			coldrink1_count = 9;
			coldrink2_count = 9;
			pizza_count = 5;
			pizzaT1_count = 8;
			pizzaT2_count = 9;
			pizzaT3_count = 7;
			seaFood_count = 6;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 8;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 9;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 6;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 7;
			candy2_count = 8;


			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 32;
			manager.totalCustomers = 32;

			break;


		case 48:
			manager.levelMaximumMoney = 3484;
			manager.levelTarget = 2787;
			time_total = 272;
			totalLevelItems = 93;

			coldrink1_count = 8;
			coldrink2_count = 9;
			pizza_count = 7;
			pizzaT1_count = 5;
			pizzaT2_count = 7;
			pizzaT3_count = 8;
			seaFood_count = 5;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 6;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 9;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 8;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 7;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 6;
			candy2_count = 8;


			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			manager.totalCustomers = 31;

			break;


		case 49:
			manager.levelMaximumMoney = 3535;
			manager.levelTarget = 2828;
			time_total = 274;
			totalLevelItems = 96;

			coldrink1_count = 7;
			coldrink2_count = 9;
			pizza_count = 6;
			pizzaT1_count = 6;
			pizzaT2_count = 6;
			pizzaT3_count = 9;
			seaFood_count = 7;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 7;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 7;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 7;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 8;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 8;
			candy2_count = 9;


			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 32;
			manager.totalCustomers = 32;

			break;


		case 50:
			manager.levelMaximumMoney = 3429;
			manager.levelTarget = 2743;
			time_total = 264;
			totalLevelItems = 93;

			coldrink1_count = 8;
			coldrink2_count = 7;
			pizza_count = 5;
			pizzaT1_count = 5;
			pizzaT2_count = 7;
			pizzaT3_count = 6;
			seaFood_count = 8;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 6;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 9;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 8;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 7;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 8;
			candy2_count = 9;


			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			manager.totalCustomers = 31;

			break;


		// Level 51 has the largest base time in the table, 390 seconds. After the 60-second
		// deduction that is 330 seconds, or 5 minutes 30 seconds.
		case 51:
			manager.levelMaximumMoney = 3767;
			manager.levelTarget = 3013;
			time_total = 390;
			totalLevelItems = 99;

			coldrink1_count = 9;
			coldrink2_count = 6;
			pizza_count = 7;
			pizzaT1_count = 8;
			pizzaT2_count = 8;
			pizzaT3_count = 7;
			seaFood_count = 8;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 7;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 8;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 9;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 7;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 7;
			candy2_count = 8;


			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 33;
			manager.totalCustomers = 33;

			break;


		case 52:
			manager.levelMaximumMoney = 3473;
			manager.levelTarget = 2778;
			time_total = 262;
			totalLevelItems = 93;

			coldrink1_count = 6;
			coldrink2_count = 7;
			pizza_count = 5;
			pizzaT1_count = 6;
			pizzaT2_count = 5;
			pizzaT3_count = 6;
			seaFood_count = 6;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 8;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 9;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 8;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 9;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 9;
			candy2_count = 9;


			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			manager.totalCustomers = 31;

			break;


		// Level 53 brings back customers who order one item (4 + 0 + 29 = 33), so custOrderNO
		// mixes 0s and 2s with no 1s.
		case 53:
			manager.levelMaximumMoney = 3421;
			manager.levelTarget = 2736;
			time_total = 263;
			totalLevelItems = 91;

			coldrink1_count = 5;
			coldrink2_count = 10;
			pizza_count = 4;
			pizzaT1_count = 9;
			pizzaT2_count = 6;
			pizzaT3_count = 9;
			seaFood_count = 4;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 7;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 6;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 11;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 6;
			candy2_count = 9;


			customerWithOrder1 = 4;
			customerWithOrder2 = 0;
			customerWithOrder3 = 29;
			manager.totalCustomers = 33;

			break;


		case 54:
			manager.levelMaximumMoney = 3453;
			manager.levelTarget = 2762;
			time_total = 274;
			totalLevelItems = 96;

			coldrink1_count = 8;
			coldrink2_count = 11;
			pizza_count = 6;
			pizzaT1_count = 5;
			pizzaT2_count = 8;
			pizzaT3_count = 6;
			seaFood_count = 7;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 8;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 9;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 6;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 8;
			candy2_count = 9;


			customerWithOrder1 = 3;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			manager.totalCustomers = 34;

			break;


		case 55:
			manager.levelMaximumMoney = 3340;
			manager.levelTarget = 2672;
			time_total = 264;
			totalLevelItems = 93;

			coldrink1_count = 7;
			coldrink2_count = 9;
			pizza_count = 7;
			pizzaT1_count = 9;
			pizzaT2_count = 7;
			pizzaT3_count = 7;
			seaFood_count = 8;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 4;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 6;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 5;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 7;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 7;
			candy2_count = 10;


			customerWithOrder1 = 3;
			customerWithOrder2 = 0;
			customerWithOrder3 = 30;
			manager.totalCustomers = 33;

			break;


		case 56:
			manager.levelMaximumMoney = 3320;
			manager.levelTarget = 2656;
			time_total = 258;
			totalLevelItems = 91;

			coldrink1_count = 10;
			coldrink2_count = 6;
			pizza_count = 5;
			pizzaT1_count = 4;
			pizzaT2_count = 5;
			pizzaT3_count = 5;
			seaFood_count = 9;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 5;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 7;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 9;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 9;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 9;
			candy2_count = 8;


			customerWithOrder1 = 1;
			customerWithOrder2 = 0;
			customerWithOrder3 = 30;
			manager.totalCustomers = 31;

			break;


		case 57:
			manager.levelMaximumMoney = 3391;
			manager.levelTarget = 2712;
			time_total = 266;
			totalLevelItems = 95;

			coldrink1_count = 11;
			coldrink2_count = 6;
			pizza_count = 4;
			pizzaT1_count = 7;
			pizzaT2_count = 6;
			pizzaT3_count = 7;
			seaFood_count = 6;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 7;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 9;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 5;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 8;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 9;
			candy2_count = 10;


			customerWithOrder1 = 2;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			manager.totalCustomers = 33;

			break;


		// Level 58 sets seaFood_count to 1, which divideInto3 always gives to seaFood3 (code 2).
		// The items still add up to 95.
		case 58:
			manager.levelMaximumMoney = 3339;
			manager.levelTarget = 2671;
			time_total = 263;
			totalLevelItems = 95;

			coldrink1_count = 8;
			coldrink2_count = 8;
			pizza_count = 9;
			pizzaT1_count = 9;
			pizzaT2_count = 4;
			pizzaT3_count = 8;
			seaFood_count = 1;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 9;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 5;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 7;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 7;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 9;
			candy2_count = 11;


			customerWithOrder1 = 2;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			manager.totalCustomers = 33;

			break;


		case 59:
			manager.levelMaximumMoney = 3375;
			manager.levelTarget = 2700;
			time_total = 258;
			totalLevelItems = 92;

			coldrink1_count = 7;
			coldrink2_count = 6;
			pizza_count = 7;
			pizzaT1_count = 8;
			pizzaT2_count = 3;
			pizzaT3_count = 7;
			seaFood_count = 6;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 8;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 7;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 9;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 6;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 8;
			candy2_count = 10;


			customerWithOrder1 = 2;
			customerWithOrder2 = 0;
			customerWithOrder3 = 30;
			manager.totalCustomers = 32;

			break;


		// Level 60 is the last case. A selected_level above 60 matches no case but still falls
		// into the 31-and-up deduction below.
		case 60:
			manager.levelMaximumMoney = 3590;
			manager.levelTarget = 2872;
			time_total = 282;
			totalLevelItems = 95;

			coldrink1_count = 9;
			coldrink2_count = 7;
			pizza_count = 9;
			pizzaT1_count = 6;
			pizzaT2_count = 9;
			pizzaT3_count = 6;
			seaFood_count = 8;
			divideInto3 (seaFood_count, out seaFood1_count, out seaFood2_count, out seaFood3_count);
			seaFoodT1_count = 7;
			divideInto3 (seaFoodT1_count, out seaFood1T1_count, out seaFood2T1_count, out seaFood3T1_count);
			seaFoodT2_count = 8;
			divideInto3 (seaFoodT2_count, out seaFood1T2_count, out seaFood2T2_count, out seaFood3T2_count);
			seaFoodT3_count = 8;
			divideInto3 (seaFoodT3_count, out seaFood1T3_count, out seaFood2T3_count, out seaFood3T3_count);
			seaFoodT4_count = 5;
			divideInto3 (seaFoodT4_count, out seaFood1T4_count, out seaFood2T4_count, out seaFood3T4_count);
			candy1_count = 7;
			candy2_count = 6;


			customerWithOrder1 = 2;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			manager.totalCustomers = 33;

			break;

		}


		// Time bands: levels 1 to 7 keep the case value, 8 to 15 lose 30 seconds, 16 to 30 lose 50
		// seconds, and 31 and above lose 60 seconds. The deduction comes after the switch, so it
		// applies to the value the case just set.
		if (level_forth.selected_level >= 8 && level_forth.selected_level <= 15) {
			time_total -= 30;
		} else if (level_forth.selected_level >= 16 && level_forth.selected_level <= 30) {
			// For example, level 20 goes from 160 to 110 seconds.
			time_total -= 50;
		} else if (level_forth.selected_level >= 31) {
			// This branch has no upper limit, so it also catches any level number above 60.
			time_total -= 60;
		}

		// PlayerPrefs.GetInt returns 0 when the AddTimer key has never been saved, so the bonus
		// only applies once something has stored it. It is added after the deduction: level 20
		// with a bonus of 30 gives 160 - 50 + 30 = 140 seconds.
		time_total += PlayerPrefs.GetInt ("AddTimer");
		// Integer division and remainder split the seconds for manager, so 140 seconds becomes 2
		// minutes and 20 seconds.
		manager.levelTimeMint = time_total / 60;
		manager.levelTimeSec = time_total % 60;
		// Runs after the switch so that it expands this level's counts, including the variant
		// shares just drawn at random.
		SetData ();

		// The last step. It reads customerWithOrder1 to customerWithOrder3 as the level case set
		// them.
		arrangeCustomerOrderNo();
	}
}
