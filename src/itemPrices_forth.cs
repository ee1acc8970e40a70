/*
 * Looks up sale prices and sets cooking times from upgrade levels stored in PlayerPrefs under keys
 * ending in _forth. On Awake, setTimes reads the pot, both drink machine and pizza machine upgrade
 * levels and writes the matching cook, burn and making times back into PlayerPrefs. itemPRICES
 * takes an item name and a grade. It reads that item's upgrade level, loads a three-entry price
 * row into the item_price field and returns the entry at the grade index. Because the row is kept
 * in a field, a call that matches no case returns from whatever row the previous call or Start
 * left there.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class itemPrices_forth : MonoBehaviour
{
    /// <summary>
    /// Price row for the most recent lookup, three entries indexed by grade. Every itemPRICES call
    /// that matches a name and an upgrade level from 0 to 4 overwrites it; any other call leaves it
    /// as it was.
    /// </summary>
    int[] item_price;
    static Dictionary<String, int> ft;

    /// <summary>
    /// This runs in Awake rather than Start, so the times written by setTimes are already in
    /// PlayerPrefs before any Start method of objects loaded with the scene runs.
    /// </summary>
    void Awake()
    {
        setTimes();
    }

    void Start()
    {
        // This is the fallback row when the first itemPRICES call matches no name or level. Until
        // Start has run the field is null, so such a lookup needs Start to have run first.
        item_price = new int[] { 10, 7, 5};  //기본가
    }

    /// <summary>
    /// Returns the price of item name at grade. Grade indexes the chosen row and must be 0, 1 or 2;
    /// any other value throws IndexOutOfRangeException. Each row descends from index 0, so grade 0
    /// gets the highest price. Example: name "food1" with food1UpgradeNo_forth = 2 and grade 1
    /// loads {56, 54, 52} and returns 54.
    /// </summary>
    public int itemPRICES(String name, int grade) {
        switch(name) {

            // PlayerPrefs.GetInt returns 0 for a missing key, so a save with no recorded upgrade
            // is priced at level 0. A stored level below 0 or above 4 matches no case and keeps
            // the previous row.
            case "food1":   //기본음식_1
                switch (PlayerPrefs.GetInt("food1UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 49, 47, 45}; break;
                    case 1: item_price = new int[] { 54, 52, 50}; break;
                    case 2: item_price = new int[] { 56, 54, 52}; break;
                    case 3: item_price = new int[] { 58, 56, 54};  break;
                    case 4: item_price = new int[] { 60, 58, 56}; break;
                }
                break;

            // The five rows are the same as food1's, but they are read from their own upgrade key,
            // so the three base foods can sit at different levels.
            case "food2":    //기본음식_2
                switch (PlayerPrefs.GetInt("food2UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 49, 47, 45}; break;
                    case 1: item_price = new int[] { 54, 52, 50};  break;
                    case 2: item_price = new int[] { 56, 54, 52};  break;
                    case 3: item_price = new int[] { 58, 56, 54}; break;
                    case 4: item_price = new int[] { 60, 58, 56}; break;
                }
                break;

            case "food3":   //기본음식_3
                switch (PlayerPrefs.GetInt("food3UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 49, 47, 45}; break;
                    case 1: item_price = new int[] { 54, 52, 50}; break;
                    case 2: item_price = new int[] { 56, 54, 52}; break;
                    case 3: item_price = new int[] { 58, 56, 54};  break;
                    case 4: item_price = new int[] { 60, 58, 56}; break;
                }
                break;

            // Food-plus-topping rows start higher than the plain food at the same level: grade 0
            // at level 0 is 54 here against 49 for food1.
            case "food1+topping1":    //기본음식_1 + 토핑_1
                // The key is chosen by the topping, not the base food. food1, food2 and food3 with
                // topping1 all read mt1UpgradeNo_forth, so one topping upgrade raises all three
                // combinations together.
                switch (PlayerPrefs.GetInt("mt1UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60};  break;
                    case 4: item_price = new int[] { 67, 65, 63};  break;
                }
                break;

            // Topping 2 has its own key, mt2UpgradeNo_forth, but the same table as topping 1, so
            // the two differ only when their levels differ.
            case "food1+topping2":    //기본음식_1 + 토핑_2
                switch (PlayerPrefs.GetInt("mt2UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60}; break;
                    case 4: item_price = new int[] { 67, 65, 63}; break;
                }
                break;

            case "food1+topping3":    //기본음식_1 + 토핑_3
                switch (PlayerPrefs.GetInt("mt3UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60};  break;
                    case 4: item_price = new int[] { 67, 65, 63};  break;
                }
                break;

            case "food1+topping4":    //기본음식_1 + 토핑_4
                switch (PlayerPrefs.GetInt("mt4UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60};  break;
                    case 4: item_price = new int[] { 67, 65, 63};  break;
                }
                break;

            // This reads the same mt1 key and row table as food1+topping1, so the two return the
            // same price for the same grade.
            case "food2+topping1":    //기본음식_2 + 토핑_1
                switch (PlayerPrefs.GetInt("mt1UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60}; break;
                    case 4: item_price = new int[] { 67, 65, 63}; break;
                }
                break;

            case "food2+topping2":    //기본음식_2 + 토핑_2
                switch (PlayerPrefs.GetInt("mt2UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60};  break;
                    case 4: item_price = new int[] { 67, 65, 63};  break;
                }
                break;

            case "food2+topping3":    //기본음식_2 + 토핑_3
                switch (PlayerPrefs.GetInt("mt3UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60}; break;
                    case 4: item_price = new int[] { 67, 65, 63}; break;
                }
                break;

            case "food2+topping4":    //기본음식_2 + 토핑_4
                switch (PlayerPrefs.GetInt("mt4UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60}; break;
                    case 4: item_price = new int[] { 67, 65, 63}; break;
                }
                break;

            // The food3 combinations repeat the food1 and food2 tables. Changing a topping's
            // prices means editing every case that reads its mt key, three per topping.
            case "food3+topping1":    //기본음식_3 + 토핑_1
                switch (PlayerPrefs.GetInt("mt1UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60};  break;
                    case 4: item_price = new int[] { 67, 65, 63};  break;
                }
                break;

            case "food3+topping2":    //기본음식_3 + 토핑_2
                switch (PlayerPrefs.GetInt("mt2UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60}; break;
                    case 4: item_price = new int[] { 67, 65, 63}; break;
                }
                break;

            case "food3+topping3":     //기본음식_3 + 토핑_3
                switch (PlayerPrefs.GetInt("mt3UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60};  break;
                    case 4: item_price = new int[] { 67, 65, 63};  break;
                }
                break;

            case "food3+topping4":    //기본음식_3 + 토핑_4
                switch (PlayerPrefs.GetInt("mt4UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 54, 52, 50}; break;
                    case 1: item_price = new int[] { 58, 56, 54}; break;
                    case 2: item_price = new int[] { 61, 59, 57};  break;
                    case 3: item_price = new int[] { 63, 61, 60};  break;
                    case 4: item_price = new int[] { 67, 65, 63};  break;
                }
                break;

            // Pizza base rows drop by 1 per grade instead of 2; for example, level 0 gives 40, 39,
            // 38.
            case "pizzaBase":   //피자베이스
                switch (PlayerPrefs.GetInt("pizzaUpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 40, 39, 38}; break;
                    case 1: item_price = new int[] { 44, 43, 42}; break;
                    case 2: item_price = new int[] { 47, 46, 45}; break;
                    case 3: item_price = new int[] { 50, 49, 48}; break;
                    case 4: item_price = new int[] { 53, 52, 51}; break;
                }
                break;

            // Each pizza topping has its own upgrade key, unlike the food toppings, so
            // pizzaBase+topping1 and +topping2 can be priced at different levels even though their
            // tables match.
            case "pizzaBase+topping1":  //피자베이스 + 토핑_1
                switch (PlayerPrefs.GetInt("pizzaTopping1UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 47, 46, 45}; break;
                    // Level 1 steps down by 2 and then by 1 (52, 50, 49). The other levels of the
                    // pizza topping rows step down by 1 each.
                    case 1: item_price = new int[] { 52, 50, 49}; break;
                    case 2: item_price = new int[] { 54, 53, 52}; break;
                    case 3: item_price = new int[] { 57, 56, 55}; break;
                    case 4: item_price = new int[] { 60, 59, 58}; break;
                }
                break;

            case "pizzaBase+topping2":  //피자베이스 + 토핑_2
                switch (PlayerPrefs.GetInt("pizzaTopping2UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 47, 46, 45}; break;
                    case 1: item_price = new int[] { 52, 50, 49}; break;
                    case 2: item_price = new int[] { 54, 53, 52}; break;
                    case 3: item_price = new int[] { 57, 56, 55}; break;
                    case 4: item_price = new int[] { 60, 59, 58}; break;
                }
                break;

            case "pizzaBase+topping3":  //피자베이스 + 토핑_3
                switch (PlayerPrefs.GetInt("pizzaTopping3UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 47, 46, 45}; break;
                    case 1: item_price = new int[] { 52, 50, 49}; break;
                    case 2: item_price = new int[] { 54, 53, 52}; break;
                    case 3: item_price = new int[] { 57, 56, 55}; break;
                    case 4: item_price = new int[] { 60, 59, 58}; break;
                }
                break;

            // Juice rows rise by 2 per upgrade level, from 22 at level 0 to 30 at level 4 for
            // grade 0.
            case "juice1":  //주스_1
                switch (PlayerPrefs.GetInt("drink1UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 22, 21, 20}; break;
                    case 1: item_price = new int[] { 24, 23, 22}; break;
                    case 2: item_price = new int[] { 26, 25, 24}; break;
                    case 3: item_price = new int[] { 28, 27, 26}; break;
                    case 4: item_price = new int[] { 30, 29, 28}; break;
                }
                break;

            case "juice2":  //주스_2
                switch (PlayerPrefs.GetInt("drink2UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 22, 21, 20}; break;
                    case 1: item_price = new int[] { 24, 23, 22}; break;
                    case 2: item_price = new int[] { 26, 25, 24}; break;
                    case 3: item_price = new int[] { 28, 27, 26}; break;
                    case 4: item_price = new int[] { 30, 29, 28}; break;
                }
                break;

            case "candy1":  //캔디_1
                // Candy rows give grades 1 and 2 the same price; level 0, for example, is 9, 8, 8.
                switch (PlayerPrefs.GetInt("rs1UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 9, 8, 8}; break;
                    case 1: item_price = new int[] { 10, 9, 9}; break;
                    case 2: item_price = new int[] { 11, 10, 10}; break;
                    case 3: item_price = new int[] { 12, 11, 11}; break;
                    case 4: item_price = new int[] { 13, 12, 12}; break;
                }
                break;

            // This reads rs2UpgradeNo_forth, which is separate from candy1's rs1 key, with the
            // same table.
            case "candy2":  //캔디_2
                switch (PlayerPrefs.GetInt("rs2UpgradeNo_forth"))
                {
                    case 0: item_price = new int[] { 9, 8, 8}; break;
                    case 1: item_price = new int[] { 10, 9, 9}; break;
                    case 2: item_price = new int[] { 11, 10, 10}; break;
                    case 3: item_price = new int[] { 12, 11, 11}; break;
                    case 4: item_price = new int[] { 13, 12, 12}; break;
                }
                break;
        }
        // Every path through the switch reaches this line, including unmatched names, so grade is
        // applied to whatever row item_price now holds.
        return item_price[grade];
    }

    /// <summary>
    /// The derived times are written into PlayerPrefs rather than returned, so other code sees them
    /// only through those keys. A level outside 0 to 4 writes nothing and leaves any earlier stored
    /// time in place.
    /// </summary>
    void setTimes() {
        //요리 관련 시간 설정
        switch (PlayerPrefs.GetInt("potUpgradeNo_forth"))    //끓이기
        {
            // Higher pot levels shorten cooking time and lengthen burning time: level 0 cooks in 8
            // and burns at 10, while level 4 cooks in 4 and burns at 16. Both keys are written
            // together in each case.
            case 0: PlayerPrefs.SetInt("potCookingTime_forth", 8); PlayerPrefs.SetInt("potBurningTime_forth", 10); break;
            case 1: PlayerPrefs.SetInt("potCookingTime_forth", 7); PlayerPrefs.SetInt("potBurningTime_forth", 12); break;
            case 2: PlayerPrefs.SetInt("potCookingTime_forth", 6); PlayerPrefs.SetInt("potBurningTime_forth", 13); break;
            case 3: PlayerPrefs.SetInt("potCookingTime_forth", 5); PlayerPrefs.SetInt("potBurningTime_forth", 14); break;
            case 4: PlayerPrefs.SetInt("potCookingTime_forth", 4); PlayerPrefs.SetInt("potBurningTime_forth", 16); break;
        }

        switch (PlayerPrefs.GetInt("drinkMachine1UpgradeNo_forth"))  //음료만들기_1
        {
            // Each drink machine has its own level key and its own time key. Both tables go 9, 8,
            // 7, 6 and then drop by 2 to reach 4 at level 4.
            case 0: PlayerPrefs.SetInt("teaMakingTime_forth", 9); break;
            case 1: PlayerPrefs.SetInt("teaMakingTime_forth", 8); break;
            case 2: PlayerPrefs.SetInt("teaMakingTime_forth", 7); break;
            case 3: PlayerPrefs.SetInt("teaMakingTime_forth", 6); break;
            case 4: PlayerPrefs.SetInt("teaMakingTime_forth", 4); break;
        }

        switch (PlayerPrefs.GetInt("drinkMachine2UpgradeNo_forth"))   //음료만들기_2
        {
            case 0: PlayerPrefs.SetInt("teaMakingTime2_forth", 9); break;
            case 1: PlayerPrefs.SetInt("teaMakingTime2_forth", 8); break;
            case 2: PlayerPrefs.SetInt("teaMakingTime2_forth", 7); break;
            case 3: PlayerPrefs.SetInt("teaMakingTime2_forth", 6); break;
            case 4: PlayerPrefs.SetInt("teaMakingTime2_forth", 4); break;
        }

        switch (PlayerPrefs.GetInt("pizzaMachineUpgradeNo_forth"))  //피자만들기
        {
            // Pizza making starts at 10, falls by 2 at the first upgrade, then by 1 twice, and
            // ends with a drop of 2 to reach 4 at level 4.
            case 0: PlayerPrefs.SetInt("pizzaMakingTime_forth", 10); break;
            case 1: PlayerPrefs.SetInt("pizzaMakingTime_forth", 8); break;
            case 2: PlayerPrefs.SetInt("pizzaMakingTime_forth", 7); break;
            case 3: PlayerPrefs.SetInt("pizzaMakingTime_forth", 6); break;
            case 4: PlayerPrefs.SetInt("pizzaMakingTime_forth", 4); break;
        }
    }
}
