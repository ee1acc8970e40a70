/*
 * Builds the setup for one salad bar level. Start clones the OrderMode_saladBar prefab, stores the
 * clone's direct children in all_Item and hides the clone. dataEntry turns
 * level_saladBar.selected_level into settings. It resets the item counts and picks one of sixty
 * hard-coded level tables. Each table writes money, target and customer totals into static fields
 * of manager and fills this component's counts. The round timer then comes from the table time, a
 * tier deduction and a PlayerPrefs bonus. Last, the counts are expanded into two shuffled public
 * lists: itemsArray of item codes 0 to 9 and custOrderNO of customer codes 0 to 2.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class DataEntry_saladBar : MonoBehaviour {

	// /////////////ORDERED///ARRAY///////////////////////////
	static public int totalLevelItems;
	/// <summary>
	/// Clone of OrderMode_saladBar made in Start. It stays inactive after its children are
	/// collected.
	/// </summary>
	private GameObject order_1;
	private int orderedItemCount;
	//////////////////////////////////////////////////////////

	// ////ORDERED ARRAY///////
	public List<int> custOrderNO=new List<int>();
	/// <summary>
	/// Filled by SetData with one code per item. The code is the position of the count in the order
	/// roti 0, rotiSalad 1, rotiNodle 2, rotiNacho 3, candy1 4, candy2 5, candy3 6, fry 7, tea 8,
	/// hotTea 9.
	/// </summary>
	public List<int> itemsArray=new List<int>();


	/// <summary>
	/// Number of direct children of order_1, counted in Start. find_AllItems uses it as its stop
	/// bound.
	/// </summary>
	private int totalItems;
	/// <summary>
	/// Start replaces this with a 30-slot array. The clone's children fill it from index 0, and
	/// slots past the child count stay null. The prefab needs at most 30 direct children for
	/// find_AllItems to stay inside the array.
	/// </summary>
	public GameObject[] all_Item;


	/// <summary>
	/// Per-level quantity of each item kind. initialValue resets them to 0 and the chosen case in
	/// dataEntry sets them. SetData turns each count into that many itemsArray entries.
	/// </summary>
	private int 
		roti_count=0,
		rotiSalad_count=0,
		rotiNodle_count=0,
		rotiNacho_count=0,
		candy1_count=0,//candyFlower_count				//for array
		candy2_count=0,//candyStarFish_count
		candy3_count=0,//candyStar_count
		fry_count=0,
		tea_count=0,
		hotTea_count=0;

	/// <summary>
	/// How many customers get each custOrderNO code. Every case sets all three, and initialValue
	/// leaves them alone. At level 8, 12 + 4 + 0 equals manager.totalCustomers 16.
	/// </summary>
	private int 	
		customerWithOrder3,
		customerWithOrder2,
		customerWithOrder1;


	/// <summary>
	/// Prefab whose direct children end up in all_Item once Start has cloned it.
	/// </summary>
	public GameObject OrderMode_saladBar;
	/// <summary>
	/// Round length in seconds. dataEntry builds it from the table value, the tier deduction and
	/// the AddTimer bonus, then splits it into minutes and seconds on manager.
	/// </summary>
	private int time_total;
	// Use this for initialization
	void Start () {
		// Allocated before find_AllItems copies the children in. The 30 slots bound how many
		// children the prefab may have.
		all_Item=new GameObject[30];
		order_1=Instantiate(OrderMode_saladBar) as GameObject;
		// Iterating a Transform yields only its direct children, so nested descendants are neither
		// counted nor stored.
		foreach (Transform child in order_1.transform)
		{
			totalItems++;
		}
		find_AllItems();
		// Deactivated after collection, so the clone and its children are hidden while still
		// referenced from all_Item.
		order_1.SetActive(false);
	}
	
	/// <summary>
	/// Copies each direct child of order_1 into all_Item in hierarchy order. One foreach pass over
	/// totalItems children lifts i to totalItems, so the outer while body runs once. With no
	/// children, totalItems is 0 and the body never runs.
	/// </summary>
	private void find_AllItems()
	{
		int i=0;
		while(i<totalItems)
		{
			foreach (Transform child in order_1.transform)
			{
				all_Item[i]=child.gameObject;
				i++;
			}
		}
	}
	/// <summary>
	/// Appends the customer codes in three blocks, then shuffles the whole list in place with a
	/// Fisher–Yates pass. It does not clear custOrderNO first, so any earlier entries are shuffled
	/// together with the new ones. Level 8 appends twelve 0s and four 1s, 16 entries in all.
	/// </summary>
	private void arrangeCustomerOrderNo()
	{
		for(int k=0;k<customerWithOrder1;k++)
		{
			custOrderNO.Add(0);
		}
		for(int k=0;k<customerWithOrder2;k++)
		{
			custOrderNO.Add(1);
		}
		for(int k=0;k<customerWithOrder3;k++)
		{
			custOrderNO.Add(2);
		}

		// Taken after the appends so the shuffle covers every entry. With 0 or 1 entries the loop
		// below does not run.
		int nCustomer=custOrderNO.Count;
		for(int i=0;i<nCustomer-1;i++)
		{
			// With int arguments Random.Range excludes the upper bound, so rnd lies in
			// i..nCustomer-1 and each position draws from the not-yet-fixed tail. The loop stops
			// before the last slot because that slot could only swap with itself.
			int rnd = Random.Range(i, nCustomer);
			var tempCustNo = custOrderNO[i];
			custOrderNO[i] = custOrderNO[rnd];
			custOrderNO[rnd] = tempCustNo;
		
		}
		
	
	}

	/// <summary>
	/// Expands the ten counts into itemsArray in code order 0 to 9, then shuffles. Level 4 adds two
	/// 0s, two 1s and five 8s, nine entries matching its totalLevelItems of 9. Like
	/// arrangeCustomerOrderNo, it appends without clearing the list.
	/// </summary>
	private void SetData()
	{

		for( int i=0;i<roti_count;i++)
		{
			itemsArray.Add(0);
		}
		for( int i=0;i<rotiSalad_count;i++)
		{
			itemsArray.Add(1);
		}
		for( int i=0;i<rotiNodle_count;i++)
		{
			itemsArray.Add(2);
		}
		for( int i=0;i<rotiNacho_count;i++)
		{
			itemsArray.Add(3);
		}
		for( int i=0;i<candy1_count;i++)// candyFlower_count
		{
			itemsArray.Add(4);
		}
		for( int i=0;i<candy2_count;i++) //candyStarFish_count
		{
			itemsArray.Add(5);
		}
		for( int i=0;i<candy3_count;i++) //candyStar_count	
		{
			itemsArray.Add(6);
		}
		for( int i=0;i<fry_count;i++)
		{
			itemsArray.Add(7);
		}
		for( int i=0;i<tea_count;i++)
		{
			itemsArray.Add(8);
		}
		for( int i=0;i<hotTea_count;i++)
		{
			itemsArray.Add(9);
		}
		

		
		// Same Fisher–Yates shuffle as in arrangeCustomerOrderNo, except i runs up to Count-1.
		// That last step always picks r = i and swaps an element with itself, so the result is
		// unchanged.
		for(int i = 0; i < itemsArray.Count; i++)
		{
			int tmp = itemsArray[i];
			int r = Random.Range(i, itemsArray.Count);
			itemsArray[i] = itemsArray[r];
			itemsArray[r] = tmp;
		}
	}
	/// <summary>
	/// Zeroes the timer and every item count, so a case only has to set the kinds its level uses.
	/// customerWithOrder1..3 and totalLevelItems are not touched here, because each case assigns
	/// them.
	/// </summary>
	private void initialValue()
	{
		time_total =0;
		
		roti_count =0;
		rotiSalad_count =0;
		rotiNodle_count =0;
		rotiNacho_count =0;
		candy1_count =0;				
		candy2_count =0;
		candy3_count =0;	
		fry_count =0;
		tea_count =0;
		hotTea_count =0;
		

	}

	/// <summary>
	/// Configures the selected level, and the order of steps matters. initialValue runs before the
	/// switch so counts from an earlier level do not carry over. SetData and arrangeCustomerOrderNo
	/// run after it so they read the new counts. A selected_level outside 1 to 60 matches no case:
	/// the item counts stay 0, and the manager fields, totalLevelItems and customer splits keep
	/// their previous values.
	/// </summary>
	public void dataEntry()
	{
		initialValue();
	
		// Every case writes the same set of values: manager.levelMaximumMoney, manager.levelTarget
		// and manager.totalCustomers, time_total in seconds, totalLevelItems, the item counts the
		// level uses and the three customer splits.
		switch(level_saladBar.selected_level)
		{
		case 1:
			manager.levelMaximumMoney=30;
			manager.levelTarget=10;
			// 300 seconds, and level 1 is below the first deduction tier. Without an AddTimer
			// bonus the timer shows 5 minutes 0 seconds.
			time_total=(5*60);
			manager.totalCustomers=2;
			
			// Only tea and roti here, codes 8 and 0 once each. That gives two itemsArray entries
			// for two customers, who both get code 0.
			totalLevelItems=2;
			tea_count =1;
			roti_count =1;
			//------------------for customer order no------------
			customerWithOrder1=2;
			customerWithOrder2=0;
			customerWithOrder3=0;	
			break;
		case 2:
			manager.levelMaximumMoney=150;
			manager.levelTarget=75;
			// Levels 2 to 7 get no tier deduction, so this stays 1 minute 0 seconds plus any
			// bonus.
			time_total=(60);
			manager.totalCustomers=6;
			totalLevelItems=6;
			//------------------for customer order no------------
			tea_count =3;
			hotTea_count =0;
			roti_count =3;
			customerWithOrder1=6;
			customerWithOrder2=0;
			customerWithOrder3=0;	
			break;
		case 3:
			manager.levelMaximumMoney=200;
			manager.levelTarget=100;
			time_total=(60);
			manager.totalCustomers=8;
			totalLevelItems=8;
			//------------------for customer order no------------
			tea_count =4;
			hotTea_count =0;
			roti_count =4;
			customerWithOrder1=8;
			customerWithOrder2=0;
			customerWithOrder3=0;	
			break;
		case 4:
			manager.levelMaximumMoney=225;
			manager.levelTarget=112;
			time_total=(67);
			manager.totalCustomers=9;
			totalLevelItems=9;
			//------------------for customer order no------------
			tea_count =5;
			hotTea_count =0;
			roti_count =2;
			// First level with rotiSalad (code 1). The 5 + 2 + 2 counts give the 9 items, one per
			// customer, since all nine customers get code 0.
			rotiSalad_count =2;
			
			customerWithOrder1=9;
			customerWithOrder2=0;
			customerWithOrder3=0;	
			break;
		case 5:
			manager.levelMaximumMoney=330;
			manager.levelTarget=165;
			time_total=(80);
			manager.totalCustomers=11;
			totalLevelItems=11;
			//------------------for customer order no------------
			tea_count =4;
			hotTea_count =0;
			roti_count =2;
			rotiSalad_count =5;
			
			customerWithOrder1=11;
			customerWithOrder2=0;
			customerWithOrder3=0;	
			break;
		case 6:
			manager.levelMaximumMoney=370;   
			manager.levelTarget=222;                         
			time_total=(88);
			manager.totalCustomers=13;                       
			totalLevelItems=13;
			//------------------for customer order no------------
			tea_count =5;
			hotTea_count =0;
			roti_count =5;
			rotiSalad_count =3;
			
			customerWithOrder1=13;
			customerWithOrder2=0;
			customerWithOrder3=0;	
			break;
		case 7:
			manager.levelMaximumMoney=460; 		
			manager.levelTarget=276;						
			time_total=(92);
			manager.totalCustomers=15;       				
			totalLevelItems=15;
			//------------------for customer order no------------
			tea_count =5;
			hotTea_count =0;
			roti_count =3;
			rotiSalad_count =7;
			
			customerWithOrder1=15;
			customerWithOrder2=0;
			customerWithOrder3=0;	
			break;
		case 8:
			manager.levelMaximumMoney=595;
			manager.levelTarget=357;
			// The table says 127, but level 8 falls in the 8-to-15 tier. After the 30-second
			// deduction 97 seconds remain, shown as 1 minute 37 seconds before any bonus.
			time_total=(127);
			manager.totalCustomers=16;
			// From this level totalLevelItems exceeds totalCustomers: 20 items for 16 customers.
			// Counting each customer code as code + 1, the twelve 0s and four 1s give 12 × 1 + 4 ×
			// 2 = 20.
			totalLevelItems=20;
			//------------------for customer order no------------
			tea_count =7;
			hotTea_count =0;
			roti_count =6;
			rotiSalad_count =7;
			
			customerWithOrder1=12;
			customerWithOrder2=4;
			customerWithOrder3=0;	
			break;
		case 9:
			manager.levelMaximumMoney=660;
			manager.levelTarget=396;
			time_total=(134);
			manager.totalCustomers=18;
			totalLevelItems=21;
			//------------------for customer order no------------
			tea_count =6;
			hotTea_count =0;
			roti_count =6;
			rotiSalad_count =9;
			
			customerWithOrder1=15;
			customerWithOrder2=3;
			customerWithOrder3=0;	
			break;
		case 10:
			manager.levelMaximumMoney=705;
			manager.levelTarget=423;
			time_total=(133);
			manager.totalCustomers=17;
			totalLevelItems=23;
			//------------------for customer order no------------
			tea_count =7;
			hotTea_count =0;
			roti_count =8;
			rotiSalad_count =8;
			
			customerWithOrder1=11;
			customerWithOrder2=6;
			customerWithOrder3=0;	
			break;
		case 11:
			manager.levelMaximumMoney=660;
			manager.levelTarget=463;
			time_total=(126);
			manager.totalCustomers=18;
			totalLevelItems=24;
			//------------------for customer order no------------
			tea_count =6;
			// First level that sets hotTea (code 9) above zero.
			hotTea_count =6;
			roti_count =6;
			rotiSalad_count =6;
			
			customerWithOrder1=12;
			customerWithOrder2=6;
			customerWithOrder3=0;	
			break;
		case 12:
			manager.levelMaximumMoney=760;
			manager.levelTarget=532;
			time_total=(143);
			manager.totalCustomers=20;
			totalLevelItems=27;
			//------------------for customer order no------------
			tea_count =6;
			hotTea_count =7;
			roti_count =6;
			rotiSalad_count =8;
			
			customerWithOrder1=13;
			customerWithOrder2=7;
			customerWithOrder3=0;	
			break;
		case 13:
			manager.levelMaximumMoney=680;
			manager.levelTarget=476;
			time_total=(132);
			manager.totalCustomers=17;
			totalLevelItems=25;
			//------------------for customer order no------------
			tea_count =7;
			hotTea_count =6;
			roti_count =5;
			rotiSalad_count =7;
			
			customerWithOrder1=9;
			customerWithOrder2=8;
			customerWithOrder3=0;	
			break;
		case 14:
			manager.levelMaximumMoney=850;
			manager.levelTarget=595;
			time_total=(153);
			manager.totalCustomers=22;
			totalLevelItems=29;
			//------------------for customer order no------------
			tea_count =5;
			hotTea_count =7;
			roti_count =9;
			rotiSalad_count =8;
			
			customerWithOrder1=15;
			customerWithOrder2=7;
			customerWithOrder3=0;	
			break;
		case 15:
			manager.levelMaximumMoney=775;
			manager.levelTarget=543;
			time_total=(142);
			manager.totalCustomers=19;
			totalLevelItems=27;
			//------------------for customer order no------------
			tea_count =5;
			hotTea_count =7;
			roti_count =8;
			rotiSalad_count =7;
			
			customerWithOrder1=11;
			customerWithOrder2=8;
			customerWithOrder3=0;	
			break;
		case 16:
			manager.levelMaximumMoney=880;
			manager.levelTarget=616;
			time_total=(161);
			manager.totalCustomers=21;
			totalLevelItems=30;
			//------------------for customer order no------------
			tea_count =6;
			hotTea_count =7;
			roti_count =6;
			rotiSalad_count =4;
			// First level in the table that uses rotiNodle (code 2).
			rotiNodle_count =7;
			
			customerWithOrder1=12;
			customerWithOrder2=9;
			customerWithOrder3=0;
			break;
		case 17:
			manager.levelMaximumMoney=1175;
			manager.levelTarget=822;
			time_total=(215);
			manager.totalCustomers=24;
			totalLevelItems=40;
			//------------------for customer order no------------
			tea_count =9;
			hotTea_count =8;
			roti_count =8;
			rotiSalad_count =8;
			rotiNodle_count =7;
			
			customerWithOrder1=11;
			customerWithOrder2=10;
			// First level with code-2 customers in custOrderNO. The split 11 + 10 + 3 gives the
			// manager.totalCustomers of 24.
			customerWithOrder3=3;	
			break;
		case 18:
			manager.levelMaximumMoney=1265;
			manager.levelTarget=885;
			time_total=(228);
			manager.totalCustomers=23;
			totalLevelItems=42;
		
			tea_count =8;
			hotTea_count =9;
			roti_count =7;
			rotiSalad_count =9;
			rotiNodle_count =9;
			
			customerWithOrder1=8;
			customerWithOrder2=11;
			customerWithOrder3=4;	
			break;
		case 19:
			manager.levelMaximumMoney=1295;
			manager.levelTarget=906;
			time_total=(233);
			manager.totalCustomers=21;
			totalLevelItems=43;
			
			tea_count =9;
			hotTea_count =8;
			roti_count =8;
			rotiSalad_count =10;
			rotiNodle_count =8;
			
			customerWithOrder1=5;
			customerWithOrder2=10;
			customerWithOrder3=6;	
			break;
		case 20:
			manager.levelMaximumMoney=1350;
			manager.levelTarget=945;
			time_total=(243);
			manager.totalCustomers=24;
			totalLevelItems=45;
		
			tea_count =9;
			hotTea_count =9;
			roti_count =9;
			rotiSalad_count =9;
			rotiNodle_count =9;
			
			customerWithOrder1=10;
			customerWithOrder2=7;
			customerWithOrder3=7;		
			break;

		case 21:
			manager.levelMaximumMoney=1360;
			manager.levelTarget=1088;
			time_total=(218);
			manager.totalCustomers=23;
			totalLevelItems=47;
		
			tea_count =8;
			hotTea_count =8;
			roti_count =8;
			rotiSalad_count =8;
			rotiNodle_count =7;
			// candy1 (code 4) is used from this level on. candy2 and candy3 stay 0 from
			// initialValue.
			candy1_count=8;
			
			customerWithOrder1=7;
			customerWithOrder2=8;
			customerWithOrder3=8;	
			break;


		case 22:
			manager.levelMaximumMoney=1355;
			manager.levelTarget=1084;	
			time_total=(213);
			manager.totalCustomers=21;
			totalLevelItems=47;
			
			tea_count =9;
			hotTea_count =6;
			roti_count =9;
			rotiSalad_count =6;
			rotiNodle_count=8;
			candy1_count=9;
			
			customerWithOrder1=4;
			customerWithOrder2=8;
			customerWithOrder3=9;
			break;
		case 23:
			manager.levelMaximumMoney=1410;
			manager.levelTarget=1128;
			time_total=(237);
			manager.totalCustomers=22;
			totalLevelItems=49;
			
			tea_count =11;
			hotTea_count =7;
			roti_count =9;
			rotiSalad_count =8;
			rotiNodle_count =8;
			candy1_count =6;
			
			customerWithOrder1=5;
			customerWithOrder2=7;
			customerWithOrder3=10;
			break;
		case 24:
			manager.levelMaximumMoney=1375;
			manager.levelTarget=1100;
			time_total=(228);
			manager.totalCustomers=21;
			totalLevelItems=48;
		
			tea_count =12;
			hotTea_count =5;
			roti_count =8;
			rotiSalad_count =9;
			rotiNodle_count =7;
			candy1_count=7;
			
			customerWithOrder1=4;
			customerWithOrder2=7;
			customerWithOrder3=10;
			break;

		
		case 25:
			manager.levelMaximumMoney=1410;
			manager.levelTarget=1128;	
			time_total=(234);
			manager.totalCustomers=21;
			totalLevelItems=50;
			
			tea_count =11;
			hotTea_count =8;
			roti_count =7;
			rotiSalad_count =7;
			rotiNodle_count =9;
			candy1_count=8;
			
			customerWithOrder1=4;
			customerWithOrder2=5;
			customerWithOrder3=12;
			break;
		
		case 26:
			manager.levelMaximumMoney=1510;
			manager.levelTarget=1208;
			time_total=(246);
			manager.totalCustomers=19;
			totalLevelItems=52;
			
			tea_count =10;
			hotTea_count =8;
			roti_count =9;
			rotiSalad_count =9;
			rotiNodle_count =8;
			candy1_count=8;
			
			// The 19 customers split 1 + 3 + 15. Counted as code + 1 that is 1 + 6 + 45 = 52,
			// equal to totalLevelItems.
			customerWithOrder1=1;
			customerWithOrder2=3;
			customerWithOrder3=15;
			break;

		
		case 27:
			manager.levelMaximumMoney=1645;
			manager.levelTarget=1316;
			time_total=(255);
			manager.totalCustomers=20;
			totalLevelItems=54;
			
			tea_count =7;
			hotTea_count =8;
			roti_count =9;
			rotiSalad_count =7;
			rotiNodle_count =8;
			// rotiNacho (code 3) appears here for the first time.
			rotiNacho_count =6;
			candy1_count=9;
			
			customerWithOrder1=2;
			customerWithOrder2=2;
			customerWithOrder3=16;
			
			break;

		
		case 28:
			manager.levelMaximumMoney=1710;
			manager.levelTarget=1368;	
			time_total=(273);
			manager.totalCustomers=20;
			totalLevelItems=56;
			
			tea_count =8;
			hotTea_count =9;
			roti_count =6;
			rotiSalad_count =8;
			rotiNodle_count =9;
			rotiNacho_count =8;
			candy1_count=8;
			
			customerWithOrder1=1;
			customerWithOrder2=2;
			customerWithOrder3=17;
			break;

		
		case 29:
			manager.levelMaximumMoney=1775;
			manager.levelTarget=1420;
			time_total=(280);
			manager.totalCustomers=20;
			totalLevelItems=58;
			
			tea_count =8;
			hotTea_count =9;
			roti_count =6;
			rotiSalad_count =8;
			rotiNodle_count =9;
			rotiNacho_count =9;
			candy1_count=9;
			
			// No code-0 customers: the 20 customers are two 1s and eighteen 2s. Counted as code +
			// 1 that gives 2 × 2 + 18 × 3 = 58, matching totalLevelItems.
			customerWithOrder1=0;
			customerWithOrder2=2;
			customerWithOrder3=18;
			break;
		
		case 30:
			manager.levelMaximumMoney=1840;
			manager.levelTarget=1472;
			time_total=(290);
			manager.totalCustomers=21;
			totalLevelItems=60;
			
			tea_count =9;
			hotTea_count =8;
			roti_count =8;
			rotiSalad_count =8;
			rotiNodle_count =9;
			rotiNacho_count =9;
			candy1_count=9;
			
			customerWithOrder1=1;
			customerWithOrder2=1;
			customerWithOrder3=19;
			break;

		
		case 31:
			manager.levelMaximumMoney=2010;
			manager.levelTarget=1608;
			time_total=(323);
			manager.totalCustomers=23;
			totalLevelItems=67;
			
			tea_count =10;
			hotTea_count =9;
			roti_count =8;
			rotiSalad_count =8;
			rotiNodle_count =8;
			rotiNacho_count =7;
			candy1_count=6;
			// fry (code 7) joins here. Level 31 also enters the top timer tier, so 323 becomes 263
			// seconds, 4 minutes 23 seconds without a bonus.
			fry_count=11;
			customerWithOrder1=0;
			customerWithOrder2=2;
			customerWithOrder3=21;
			break;
		
		case 32:
			manager.levelMaximumMoney=2075;
			manager.levelTarget=1660;
			time_total=(347);
			manager.totalCustomers=25;
			totalLevelItems=71;
			
			tea_count =13;
			hotTea_count =10;
			roti_count =8;
			rotiSalad_count =8;
			rotiNodle_count =6;
			rotiNacho_count =8;
			candy1_count=4;
			fry_count=14;
			customerWithOrder1=0;
			customerWithOrder2=4;
			customerWithOrder3=21;
			break;

		
		case 33:
			manager.levelMaximumMoney=2100;
			manager.levelTarget=1680;
			time_total=(342);
			manager.totalCustomers=26;
			totalLevelItems=73;
			
			tea_count =15;
			hotTea_count =8;
			roti_count =7;
			rotiSalad_count =7;
			rotiNodle_count =7;
			rotiNacho_count =8;
			candy1_count=8;
			fry_count=13;
			customerWithOrder1=0;
			customerWithOrder2=5;
			customerWithOrder3=21;
			break;
		
		case 34:
			manager.levelMaximumMoney=2190;
			manager.levelTarget=1752;
			time_total=(355);
			manager.totalCustomers=27;
			totalLevelItems=75;
			
			tea_count =14;
			hotTea_count =9;
			roti_count =8;
			rotiSalad_count =8;
			rotiNodle_count =8;
			rotiNacho_count =8;
			candy1_count=8;
			fry_count=12;
			customerWithOrder1=0;
			customerWithOrder2=6;
			customerWithOrder3=21;
			break;
		
		case 35:
			manager.levelMaximumMoney=2270;
			manager.levelTarget=1816;
			time_total=(364);
			manager.totalCustomers=28;
			totalLevelItems=77;
			
			tea_count =13;
			hotTea_count =10;
			roti_count =8;
			rotiSalad_count =7;
			rotiNodle_count =10;
			rotiNacho_count =9;
			candy1_count=9;
			fry_count=11;
			
			customerWithOrder1=0;
			customerWithOrder2=7;
			customerWithOrder3=21;
			break;

		
		case 36:
			manager.levelMaximumMoney=2375;
			manager.levelTarget=1900;
			time_total=(378);
			manager.totalCustomers=29;
			totalLevelItems=80;
		
			tea_count =12;
			hotTea_count =11;
			roti_count =8;
			rotiSalad_count =9;
			rotiNodle_count =9;
			rotiNacho_count =9;
			candy1_count=9;
			fry_count=13;
			customerWithOrder1=0;
			customerWithOrder2=7;
			customerWithOrder3=22;
			break;

		
		case 37:
			manager.levelMaximumMoney=2515;
			manager.levelTarget=2012;
			time_total=(397);
			manager.totalCustomers=30;
			totalLevelItems=84;
		
			tea_count =11;
			hotTea_count =12;
			roti_count =9;
			rotiSalad_count =9;
			rotiNodle_count =9;
			rotiNacho_count =10;
			candy1_count=9;
			fry_count=15;
			customerWithOrder1=0;
			customerWithOrder2=6;
			customerWithOrder3=24;
			break;

		
		case 38:
			manager.levelMaximumMoney=2540;
			manager.levelTarget=2032;
			time_total=(399);
			manager.totalCustomers=30;
			totalLevelItems=85;
		
			tea_count =10;
			hotTea_count =13;
			roti_count =9;
			rotiSalad_count =8;
			rotiNodle_count =9;
			rotiNacho_count =10;
			candy1_count=9;
			fry_count=17;
			customerWithOrder1=0;
			customerWithOrder2=5;
			customerWithOrder3=25;
			break;

		
		case 39:
			manager.levelMaximumMoney=2535;	
			manager.levelTarget=2028;
			time_total=(407);
			manager.totalCustomers=30;
			totalLevelItems=86;
		
			tea_count =12;
			hotTea_count =14;
			roti_count =10;
			rotiSalad_count =9;
			rotiNodle_count =9;			                         
			rotiNacho_count =9;
			candy1_count=9;
			fry_count=14;
			customerWithOrder1=0;
			customerWithOrder2=4;
			customerWithOrder3=26;
			break;

		
		case 40:
			manager.levelMaximumMoney=2480; 
			manager.levelTarget =1985;
			time_total=(389);
			manager.totalCustomers=31;
			totalLevelItems=88;
		
			tea_count =14;
			hotTea_count =15;
			roti_count =8;
			rotiSalad_count =8;
			rotiNodle_count =9;
			rotiNacho_count =7;
			candy1_count=8;
			// candy2 (code 5) is first used at this level.
			candy2_count=8;
			fry_count=11;
			customerWithOrder1=0;
			customerWithOrder2=5;
			customerWithOrder3=26;
			break;
		
		case 41:
			manager.levelMaximumMoney=2440; 
			manager.levelTarget =1952;
			time_total=(383);
			manager.totalCustomers=30;
			totalLevelItems=87;
		
			tea_count =16;
			hotTea_count =13;
			roti_count =7;
			rotiSalad_count =8;
			rotiNodle_count =8;
			rotiNacho_count =9;
			candy1_count=8;
			candy2_count=9;
			fry_count=9;
			customerWithOrder1=0;
			customerWithOrder2=3;
			customerWithOrder3=27;
			break;
		
		case 42:
			manager.levelMaximumMoney=2455; 
			manager.levelTarget =1964;
			time_total=(386);
			manager.totalCustomers=30;
			totalLevelItems=88;
		
			tea_count =18;
			hotTea_count =11;
			roti_count =8;
			rotiSalad_count =7;
			rotiNodle_count =9;
			rotiNacho_count =8;
			candy1_count=9;
			candy2_count=8;
			fry_count=10;
			customerWithOrder1=0;
			customerWithOrder2=2;
			customerWithOrder3=28;
			break;
		
		case 43:
			manager.levelMaximumMoney=2580; 
			manager.levelTarget =2064;
			time_total=(383);
			manager.totalCustomers=30;
			totalLevelItems=89;
		
			tea_count =14;
			hotTea_count =9;
			roti_count =9;
			rotiSalad_count =8;
			rotiNodle_count =9;
			rotiNacho_count =9;
			candy1_count=10;
			candy2_count=9;
			fry_count=12;
			customerWithOrder1=0;
			customerWithOrder2=1;
			customerWithOrder3=29;
			break;
		
		case 44:
			manager.levelMaximumMoney=2555; 
			manager.levelTarget =2044;
			time_total=(374);
			manager.totalCustomers=29;
			totalLevelItems=87;
		
			tea_count =10;
			hotTea_count =11;
			roti_count =9;
			rotiSalad_count =8;
			rotiNodle_count =9;
			rotiNacho_count =8;
			candy1_count=9;
			candy2_count=9;
			fry_count=14;
			customerWithOrder1=0;
			customerWithOrder2=0;
			// Every customer gets code 2 here. There are 29 of them, and 29 × 3 = 87 matches
			// totalLevelItems.
			customerWithOrder3=29;
			break;
		
		case 45:
			manager.levelMaximumMoney=2480; 
			manager.levelTarget =1984;
			time_total=(361);
			manager.totalCustomers=30;
			totalLevelItems=90;
		
			tea_count =13;
			hotTea_count =13;
			roti_count =6;
			rotiSalad_count =8;
			rotiNodle_count =4;
			rotiNacho_count =7;
			candy1_count=8;
			candy2_count=7;
			// candy3 (code 6) starts here. This case and every later one set all ten item counts.
			candy3_count=8;
			fry_count=16;
			customerWithOrder1=0;
			customerWithOrder2=0;
			customerWithOrder3=30;
			break;

		
		case 46:
			manager.levelMaximumMoney=2565; 
			manager.levelTarget =2052;
			time_total=(382);
			manager.totalCustomers=32;
			totalLevelItems=95;
		
			tea_count =16;
			hotTea_count =15;
			roti_count =6;
			rotiSalad_count =5;
			rotiNodle_count =8;
			rotiNacho_count =7;
			candy1_count=9;
			candy2_count=7;
			candy3_count=9;
			fry_count=13;
			customerWithOrder1=0;
			customerWithOrder2=1;
			customerWithOrder3=31;
			break;
		case 47:
			manager.levelMaximumMoney=2565;
			manager.levelTarget =2052;
			time_total=(379);
			manager.totalCustomers=32;
			totalLevelItems=94;
		
			tea_count =19;
			hotTea_count =10;
			roti_count =6;
			rotiSalad_count =8;
			rotiNodle_count =7;
			rotiNacho_count =8;
			candy1_count=8;
			candy2_count=9;
			candy3_count=9;
			fry_count=10;

			customerWithOrder1=0;
			customerWithOrder2=2;
			customerWithOrder3=30;
			break;

		
		case 48:
			manager.levelMaximumMoney=2630; 
			manager.levelTarget =2104;
			time_total=(380);
			manager.totalCustomers=32;
			totalLevelItems=95;
		
			tea_count =15;
			hotTea_count =12;
			roti_count =5;
			rotiSalad_count =7;
			rotiNodle_count =8;
			rotiNacho_count =8;
			candy1_count=9;
			candy2_count=8;
			candy3_count=9;
			fry_count=14;
			customerWithOrder1=0;
			customerWithOrder2=1;
			customerWithOrder3=31;
			break;

		
		case 49:
			manager.levelMaximumMoney=2685;
			manager.levelTarget =2148;
			time_total=(379);
			manager.totalCustomers=32;
			totalLevelItems=96;
		
			tea_count =11;
			hotTea_count =14;
			roti_count =6;
			rotiSalad_count =6;
			rotiNodle_count =5;
			rotiNacho_count =10;
			candy1_count=9;
			candy2_count=7;
			candy3_count=10;
			fry_count=18;
			customerWithOrder1=0;
			customerWithOrder2=0;
			customerWithOrder3=32;
			break;
		
		case 50:
			manager.levelMaximumMoney=2820; 
			manager.levelTarget =2256;
			time_total=(410);
			manager.totalCustomers=33;
			totalLevelItems=98;
		
			tea_count =10;
			hotTea_count =16;
			roti_count =5;
			rotiSalad_count =9;
			rotiNodle_count =8;
			rotiNacho_count =11;
			candy1_count=8;
			candy2_count=8;
			candy3_count=7;
			fry_count=16;
			customerWithOrder1=0;
			customerWithOrder2=1;
			customerWithOrder3=32;
			break;
		
		case 51:
			manager.levelMaximumMoney=2900;
			manager.levelTarget =2320;
			time_total=(415);
			manager.totalCustomers=34;
			totalLevelItems=101;
		
			tea_count =11;
			hotTea_count =15;
			roti_count =7;
			rotiSalad_count =9;
			rotiNodle_count =8;	
			rotiNacho_count=11;
			candy1_count=9;
			candy2_count=8;
			candy3_count=9;
			fry_count=14;
			customerWithOrder1=0;
			customerWithOrder2=1;
			customerWithOrder3=33;
			break;
		
		case 52:
			manager.levelMaximumMoney=2770; 
			manager.levelTarget =2216;
			time_total=(408);
			manager.totalCustomers=33;
			totalLevelItems=99;
		
			tea_count =15;
			hotTea_count =14;
			roti_count =8;
			rotiSalad_count =8;
			rotiNodle_count =8;
			rotiNacho_count =9;
			candy1_count=8;
			candy2_count=9;
			candy3_count=8;
			fry_count=12;
			
			customerWithOrder1=0;
			customerWithOrder2=0;
			customerWithOrder3=33;
			break;

		
		case 53:
			manager.levelMaximumMoney=2780; 
			manager.levelTarget =2224;
			time_total=(413);
			manager.totalCustomers=34;
			totalLevelItems=102;
		
			tea_count =19;
			hotTea_count =13;
			roti_count =6;
			rotiSalad_count =10;
			rotiNodle_count =6;
			rotiNacho_count =8;
			candy1_count=11;
			candy2_count=7;
			candy3_count=9;
			fry_count=13;

			customerWithOrder1=0;
			customerWithOrder2=0;
			customerWithOrder3=34;
			break;

		
		case 54:
			manager.levelMaximumMoney=2890;
			manager.levelTarget =2312;
			time_total=(418);
			manager.totalCustomers=35;
			totalLevelItems=104;
		
			tea_count =17;
			hotTea_count =12;
			roti_count =9;
			rotiSalad_count =5;
			rotiNodle_count =10;
			rotiNacho_count =9;
			candy1_count=11;
			candy2_count=7;
			candy3_count=10;
			fry_count=14;
			customerWithOrder1=0;
			customerWithOrder2=1;
			customerWithOrder3=34;
			break;
		
		case 55:
			manager.levelMaximumMoney=3050; 
			manager.levelTarget =2440;
			time_total=(431);
			manager.totalCustomers=36;
			totalLevelItems=107;
		
			tea_count =15;
			hotTea_count =11;
			roti_count =10;
			rotiSalad_count =6;
			rotiNodle_count =12;
			rotiNacho_count =9;
			candy1_count=10;
			candy2_count=11;
			candy3_count=8;
			fry_count=15;

			customerWithOrder1=0;
			customerWithOrder2=1;
			customerWithOrder3=35;
			break;

		
		case 56:
			manager.levelMaximumMoney=3080; 
			manager.levelTarget =2464;
			time_total=(431);
			manager.totalCustomers=36;
			totalLevelItems=108;
		
			tea_count =13;
			hotTea_count =13;
			roti_count =7;
			rotiSalad_count =9;
			rotiNodle_count =8;
			rotiNacho_count =11;
			candy1_count=8;
			candy2_count=13;
			candy3_count=9;
			fry_count=17;
			customerWithOrder1=0;
			customerWithOrder2=0;
			customerWithOrder3=36;
			break;

		
		case 57:
			manager.levelMaximumMoney=3235; 
			manager.levelTarget =2588;
			time_total=(460);
			manager.totalCustomers=37;
			totalLevelItems=111;
		
			tea_count =11;
			hotTea_count =15;
			roti_count =7;
			rotiSalad_count =10;
			rotiNodle_count =11;
			rotiNacho_count =11;
			candy1_count=9;
			candy2_count=9;
			candy3_count=9;
			fry_count=19;
			customerWithOrder1=0;
			customerWithOrder2=0;
			customerWithOrder3=37;
			break;
		
		case 58:
			manager.levelMaximumMoney=3330; 
			manager.levelTarget =2664; 
			time_total=(478);
			manager.totalCustomers=38;
			totalLevelItems=114;
		
			tea_count =14;
			hotTea_count =12;
			roti_count =8;
			rotiSalad_count =12;
			rotiNodle_count =12;
			rotiNacho_count =9;
			candy1_count=8;
			candy2_count=10;
			candy3_count=8;
			fry_count=21;
			customerWithOrder1=0;
			customerWithOrder2=0;
			customerWithOrder3=38;
			break;

		
		case 59:
			manager.levelMaximumMoney=3395;
			manager.levelTarget =2716;
			time_total=(484);
			manager.totalCustomers=39;
			totalLevelItems=117;
		
			tea_count =17;
			hotTea_count =9;
			roti_count =6;
			rotiSalad_count =13;
			rotiNodle_count =11;
			rotiNacho_count =10;
			candy1_count=10;
			candy2_count=9;
			candy3_count=9;
			fry_count=23;
			customerWithOrder1=0;
			customerWithOrder2=0;
			customerWithOrder3=39;
			break;
		case 60:
			manager.levelMaximumMoney=3480; 
			manager.levelTarget =2784; 
			// 500 seconds less the 60-second top tier leaves 440, shown as 7 minutes 20 seconds
			// before any bonus. The 120 items equal 40 code-2 customers × 3.
			time_total=(500);
			manager.totalCustomers=40;
			totalLevelItems=120;
		
			tea_count =20;
			hotTea_count =6;
			roti_count =9;
			rotiSalad_count =11;
			rotiNodle_count =11;
			rotiNacho_count =11;
			candy1_count=9;
			candy2_count=9;
			candy3_count=9;
			fry_count=25;
			customerWithOrder1=0;
			customerWithOrder2=0;
			customerWithOrder3=40;
			break;

			
				}
		
		// Difficulty tiers shorten the table time: levels 8 to 15 lose 30 seconds, 16 to 30 lose
		// 50, and 31 and above lose 60. Levels 1 to 7 keep the table value. Level 25 becomes 234 -
		// 50 = 184 seconds before any bonus.
		if(level_saladBar.selected_level>=8 && level_saladBar.selected_level<=15)
		{
			time_total-=30;
		}
		else if(level_saladBar.selected_level>=16 && level_saladBar.selected_level<=30)
		{
			time_total-=50;
		}
		else if(level_saladBar.selected_level >=31)
		{
			time_total-=60;
		}
		// AddTimer is read from PlayerPrefs on every call. GetInt returns 0 when the key was never
		// saved, so the bonus is optional. It is added after the tier deduction, so the deduction
		// never reduces it.
		time_total+=PlayerPrefs.GetInt("AddTimer");
		// Integer division and remainder split the seconds: 184 gives 3 minutes and 4 seconds.
		manager.levelTimeMint=(time_total/60);
		manager.levelTimeSec=(time_total%60);    

		
		// Both calls come after the switch so they expand this level's counts into the public
		// lists.
		SetData();
		arrangeCustomerOrderNo();
	}
}
