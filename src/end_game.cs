/*
 * Decides the outcome of a duel once, from the dead flags of the player's and the enemy's
 * object_state. It then hides both fighters, opens the end panel and fills in the result, EXP and
 * money texts. On a win it adds the rewards of the enemy indexed by the saved choosen_en to the
 * saved money and level_score, which canvas_status.levels later turns into levels, and it records
 * the furthest enemy beaten in enemy_com. Every outcome then shows an Appodeal interstitial if one
 * is loaded. Start initializes the ad SDK, and the active flag keeps the check running each frame
 * until a result has been shown.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class end_game : MonoBehaviour
{
    public GameObject player, fon_end, enemy, Image_drum, audio_drum, Image_flute, audio_flute;

    public object_state state_player, state_enemy;

    public all_enemy data_enemy;

    public Text result, exp, money;

    public GameObject End_panel;

    

   

   
    /// <summary>
    /// New totals of saved money and EXP after a win.
    /// </summary>
    private int exp_bonus, money_bonus;

    /// <summary>
    /// True from Awake until a result is shown; clearing it stops Update, so rewards are added only
    /// once per instance.
    /// </summary>
    bool active;

    private string appKey = "YOUR_APPODEAL_APP_KEY";
    // Start is called before the first frame update
    void Start()
    {
        // Registers interstitials only, the one ad type shown below.
        initads();
    }


    void Awake()
    {
        active = true;
    

    }

    

   

    // Update is called once per frame
    void Update()
    {
        if (active)
        {
            end_game_fun();
            
        }
        
    }

    private void end_game_fun()
    {
        
        // The player counts as dead at flag 1 and the enemy at flag 2. The player is checked
        // first, so when both are dead in the same frame this branch produces the Dead Heat.
        if (state_player.dead == 1)
        {
            fon_end.SetActive(true);
            player.SetActive(false);
            enemy.SetActive(false);

            if (state_enemy.dead == 2)
            {
                fon_end.SetActive(true);
                player.SetActive(false);
                enemy.SetActive(false);
                End_panel.SetActive(true);
                Image_flute.SetActive(true);
                audio_flute.SetActive(true);
                result.text = "Dead Heat";
                exp.text = " ";
                money.text = " ";
                active = false;

                // The ad is shown only if an interstitial is already loaded; otherwise nothing is
                // retried, because active is already false.
                if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
                {
                    Debug.Log("Ad Load");
                    Appodeal.show(Appodeal.INTERSTITIAL);
                    
                }
                else
                {
                    Debug.Log("Ad not load");
                }
            }
            else
            {
                fon_end.SetActive(true);
                player.SetActive(false);
                enemy.SetActive(false);
                End_panel.SetActive(true);
                Image_flute.SetActive(true);
                audio_flute.SetActive(true);
                result.text = "You lose";
                exp.text = " ";
                money.text = " ";
                active = false;
                
                if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
                {
                    Debug.Log("Ad Load");
                    Appodeal.show(Appodeal.INTERSTITIAL);

                }
                else
                {
                    Debug.Log("Ad not load");
                }
            }

        }

        else if (state_enemy.dead == 2)
        {
            fon_end.SetActive(true);
            player.SetActive(false);
            enemy.SetActive(false);
            if (state_player.dead == 1)
            {
                fon_end.SetActive(true);
                player.SetActive(false);
                enemy.SetActive(false);
                End_panel.SetActive(true);
                result.text = "Dead Heat";
                exp.text = " ";
                money.text = " ";
                active = false;

                if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
                {
                    Debug.Log("Ad Load");
                    Appodeal.show(Appodeal.INTERSTITIAL);
                    
                }
                else
                {
                    Debug.Log("Ad not load");
                }
            }
            else
            {
                fon_end.SetActive(true);
                player.SetActive(false);
                enemy.SetActive(false);
                End_panel.SetActive(true);
                Image_drum.SetActive(true);
                audio_drum.SetActive(true);
                result.text = "You win";

                // choosen_en indexes both data_enemy.exp and data_enemy.money, so it must be a
                // valid index into each array.
                exp.text = "+" + data_enemy.exp[PlayerPrefs.GetInt("choosen_en")].ToString() + "EXP";
                money.text = "+" + data_enemy.money[PlayerPrefs.GetInt("choosen_en")].ToString() + "$";

                // Rewards come from data_enemy, not from the labels; e.g. 1200 saved money plus a
                // reward of 300 stores 1500.
                money_bonus = PlayerPrefs.GetInt("money") + data_enemy.money[PlayerPrefs.GetInt("choosen_en")];
                PlayerPrefs.SetInt("money", money_bonus);

                exp_bonus = PlayerPrefs.GetInt("level_score") + data_enemy.exp[PlayerPrefs.GetInt("choosen_en")];
                PlayerPrefs.SetInt("level_score", exp_bonus);

                // enemy_com keeps the highest enemy index won so far: with 2 stored, beating enemy
                // 4 stores 4, but beating enemy 1 keeps 2. A stored 0 is always replaced, and the
                // -1 that canvas_status uses for the duel arrow is replaced by any nonnegative
                // index.
                if (PlayerPrefs.GetInt("choosen_en") > PlayerPrefs.GetInt("enemy_com")||PlayerPrefs.GetInt("enemy_com") == 0)
                {
                    PlayerPrefs.SetInt("enemy_com", PlayerPrefs.GetInt("choosen_en"));
                    Debug.Log(PlayerPrefs.GetInt("enemy_com"));
                }
                active = false;

                if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
                {
                    Debug.Log("Ad Load");
                    Appodeal.show(Appodeal.INTERSTITIAL);
                    
                }
                else
                {
                    Debug.Log("Ad not load");
                }
            }

        }

 
    }

    private void initads()
    {
        // Called before initialize, so the SDK starts without the location permission check.
        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(appKey, Appodeal.INTERSTITIAL);
    }
}
