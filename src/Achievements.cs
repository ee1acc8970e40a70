/*
 * Seeds the persistent achievement counters and flags in PlayerPrefs and, when the isTestingId
 * flag is set, turns them into leaderboard achievement calls. Awake caches the
 * LeaderboardScript_New component of the "Engine" object, writes a default for every key that is
 * not stored yet, and only then may call callAchieveMent. callAchieveMent compares each counter
 * with a threshold and, when the threshold is met, either reports an unlock or increments an
 * achievement by one step. Counters that trigger are reset to 0 so the next batch counts from
 * scratch, except the five-level check, which leaves its count in place. Boolean flags are never
 * cleared here, so every call made while a flag is set reports it again.
 */
using UnityEngine;

public class Achievements : MonoBehaviour
{
    /// <summary>
    /// Set once in Awake and used by every report and increment call. GameObject.Find returns null
    /// when no "Engine" object exists, and the GetComponent call chained onto it then throws.
    /// </summary>
    private LeaderboardScript_New LSN;

    void Awake()
    {
        LSN = GameObject.Find("Engine").GetComponent<LeaderboardScript_New>();

        // Each HasKey guard writes a default only when the key is missing, so progress saved on an
        // earlier run is never overwritten. Keys seeded with SetInt are counters that start at 0;
        // keys seeded through PlayerPrefsX.SetBool are flags that start false.
        if (!PlayerPrefs.HasKey("customer_serveCount"))
        {
            PlayerPrefs.SetInt("customer_serveCount", 0);
        }
        if (!PlayerPrefs.HasKey("drink_serveCount"))
        {
            PlayerPrefs.SetInt("drink_serveCount", 0);
        }
        if (!PlayerPrefs.HasKey("loss_customerCount"))
        {
            PlayerPrefs.SetInt("loss_customerCount", 0);
        }
        if (!PlayerPrefs.HasKey("toastServe_customerCount"))
        {
            PlayerPrefs.SetInt("toastServe_customerCount", 0);
        }
        if (!PlayerPrefs.HasKey("PuddingsServe_customerCount"))
        {
            PlayerPrefs.SetInt("PuddingsServe_customerCount", 0);
        }
        if (!PlayerPrefs.HasKey("burnDishesCount"))
        {
            PlayerPrefs.SetInt("burnDishesCount", 0);
        }
        if (!PlayerPrefs.HasKey("cake_buyCount"))
        {
            PlayerPrefs.SetInt("cake_buyCount", 0);
        }
        if (!PlayerPrefs.HasKey("corn_buyCount"))
        {
            PlayerPrefs.SetInt("corn_buyCount", 0);
        }
        if (!PlayerPrefs.HasKey("rowDayCount"))
        {
            PlayerPrefs.SetInt("rowDayCount", 0);
        }
        if (!PlayerPrefs.HasKey("gameDayCount"))
        {
            PlayerPrefs.SetInt("gameDayCount", 0);
        }
        if (!PlayerPrefs.HasKey("tutorialCompleted"))
        {
            PlayerPrefsX.SetBool("tutorialCompleted", false);
        }
        if (!PlayerPrefs.HasKey("firstTymCompleteLevel"))
        {
            PlayerPrefsX.SetBool("firstTymCompleteLevel", false);
        }
        if (!PlayerPrefs.HasKey("earn100coinsMore"))
        {
            PlayerPrefsX.SetBool("earn100coinsMore", false);
        }
        if (!PlayerPrefs.HasKey("earn500coinsMore"))
        {
            PlayerPrefsX.SetBool("earn500coinsMore", false);
        }
        if (!PlayerPrefs.HasKey("earn1000coinsMore"))
        {
            PlayerPrefsX.SetBool("earn1000coinsMore", false);
        }
        if (!PlayerPrefs.HasKey("completeAllLevelsWith3Stars"))
        {
            PlayerPrefsX.SetBool("completeAllLevelsWith3Stars", false);
        }
        if (!PlayerPrefs.HasKey("complete30Levels"))
        {
            PlayerPrefsX.SetBool("complete30Levels", false);
        }
        if (!PlayerPrefs.HasKey("totalEarnings"))
        {
            PlayerPrefs.SetInt("totalEarnings", 0);
        }
        if (!PlayerPrefs.HasKey("dustbin_charges"))
        {
            PlayerPrefs.SetInt("dustbin_charges", 0);
        }
        if (!PlayerPrefs.HasKey("levelsWithOutBurningADish"))
        {
            PlayerPrefs.SetInt("levelsWithOutBurningADish", 0);
        }
        if (!PlayerPrefs.HasKey("customer_leftCount"))
        {
            PlayerPrefs.SetInt("customer_leftCount", 0);
        }
        if (!PlayerPrefs.HasKey("level_witoutLosingACustomer"))
        {
            PlayerPrefs.SetInt("level_witoutLosingACustomer", 0);
        }
        if (!PlayerPrefs.HasKey("complete_1Level"))
        {
            PlayerPrefsX.SetBool("complete_1Level", false);
        }
        // This call comes after all the seeding, so every key it reads already has a value.
        // Without isTestingId set, Awake only seeds defaults and nothing is reported.
        if (PlayerPrefsX.GetBool("isTestingId"))
        {
            callAchieveMent();
        }
    }
	// Update is called once per frame
	void Update () 
	{
		
	}
    /// <summary>
    /// Each check runs independently, in this fixed order, so a single call can report several
    /// achievements. Because a reset is written before the report or increment call, a counter that
    /// triggers now cannot trigger again on the next call.
    /// </summary>
    void callAchieveMent()
    {
        //new customer
        if (PlayerPrefsX.GetBool("firstTymCompleteLevel"))
        {
            LSN.reportAchievement("achievement_new_customer");
            LSN.reportAchievement("achievement_first_level");
            LSN.reportAchievement("achievement_training_over");
        }

        // The order of the two checks matters. At 7 only this first report fires. At 10 both fire:
        // this report, then the next block, which reports again and resets the count to 0.
        if (PlayerPrefs.GetInt("level_witoutLosingACustomer") >= 5)
        {
            LSN.reportAchievement("achievement_try_to_happy_customers");
        }

        if (PlayerPrefs.GetInt("level_witoutLosingACustomer") >= 10)
        {
            PlayerPrefs.SetInt("level_witoutLosingACustomer", 0);
            LSN.reportAchievement("achievement_happy_customers");
        }

        if (PlayerPrefsX.GetBool("earn100coinsMore"))
        {
            LSN.reportAchievement("achievement_100_unexcepted_coins");
        }



        // The counter is set to 0 rather than reduced by the threshold. For example, a count of 13
        // gives one increment step and leaves 0, not 3.
        if (PlayerPrefs.GetInt("loss_customerCount") >= 10)
        {
            PlayerPrefs.SetInt("loss_customerCount", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_LOSS_CUSTOMERS", 1);
        }

        if (PlayerPrefs.GetInt("customer_serveCount") >= 10)
        {
            PlayerPrefs.SetInt("customer_serveCount", 0);
            LSN.reportAchievement("achievement_perfect_chef");
        }

        if (PlayerPrefs.GetInt("gameDayCount") >= 30)
        {
            PlayerPrefs.SetInt("gameDayCount", 0);
            LSN.reportAchievement("achievement_celebration_time.");
        }

        if (PlayerPrefs.GetInt("corn_buyCount") >= 10)
        {
            PlayerPrefs.SetInt("corn_buyCount", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_CORN_BUY", 1);
        }

        if (PlayerPrefs.GetInt("cake_buyCount") >= 10)
        {
            PlayerPrefs.SetInt("cake_buyCount", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_CAKE_BUY", 1);
        }

        if (PlayerPrefs.GetInt("levelsWithOutBurningADish") >= 5)
        {
            PlayerPrefs.SetInt("levelsWithOutBurningADish", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_NO_BURN_LEVELS", 1);
        }

        if (PlayerPrefs.GetInt("rowDayCount") >= 10)
        {
            PlayerPrefs.SetInt("rowDayCount", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_ROW_DAYS", 1);
        }

        if (PlayerPrefsX.GetBool("complete30Levels", true))
        {
            LSN.reportAchievement("achievement_30_levels_complete");
        }

        if (PlayerPrefsX.GetBool("completeAllLevelsWith3Stars"))
        {
            LSN.reportAchievement("achievement_50_levels_complete");
        }

        if (PlayerPrefs.GetInt("toastServe_customerCount") >= 50)
        {
            PlayerPrefs.SetInt("toastServe_customerCount", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_TOAST_SERVE", 1);
        }

        if (PlayerPrefs.GetInt("drink_serveCount") >= 50)
        {
            PlayerPrefs.SetInt("drink_serveCount", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_DRINK_SERVE", 1);
        }

        if (PlayerPrefs.GetInt("burnDishesCount") >= 50)
        {
            PlayerPrefs.SetInt("burnDishesCount", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_BURN_DISHES", 1);
        }

        // Earnings use the same reset-and-step pattern with a much larger threshold. For example,
        // 26000 stored earnings give one increment step and leave 0.
        if (PlayerPrefs.GetInt("totalEarnings") >= 25000)
        {
            PlayerPrefs.SetInt("totalEarnings", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_TOTAL_EARNINGS", 1);
        }

        if (PlayerPrefs.GetInt("PuddingsServe_customerCount") >= 50)
        {
            PlayerPrefs.SetInt("PuddingsServe_customerCount", 0);

            LSN.incrementAchievement("ACHIEVEMENT_ID_PUDDINGS_SERVE", 1);
        }
    }
    /// <summary>
    /// Resets gameDayCount at 30 or more whether or not isTestingId is set. The report, however, is
    /// sent only when that flag is on.
    /// </summary>
    void call_achivement()
    {
        if (PlayerPrefs.GetInt("gameDayCount") >= 30)
        {
            PlayerPrefs.SetInt("gameDayCount", 0);
            if (PlayerPrefsX.GetBool("isTestingId"))
            {
                LSN.reportAchievement("achievement_celebration_time.");
            }
        }
    }
}
