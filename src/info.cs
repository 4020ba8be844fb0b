/*
 * Fills the duel HUD at start with the enemy name, enemy portrait and player name from
 * PlayerPrefs. Each frame it then shows or hides the sound and music objects and swaps their
 * on/off buttons to match the "audio" and "music" settings.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class info : MonoBehaviour
{

    public GameObject sound;
    public GameObject sound_but;
    public GameObject sound_but_no;

    public GameObject music;
    public GameObject music_but;
    public GameObject music_but_no;


    public all_enemy en_sc;

    public Text NamePlayer;
    public Text NameEnemy;

    public Image EnemySprite;
    public Sprite[] por_en;
    void Start()
    {
       
        // The same "choosen_en" index is used for en_sc.name and por_en, so the portrait array
        // must list enemies in the table's order.
        NameEnemy.text = en_sc.name[PlayerPrefs.GetInt("choosen_en")];
        NamePlayer.text = PlayerPrefs.GetString("player_name");
        EnemySprite.sprite = por_en[PlayerPrefs.GetInt("choosen_en")];




    }

    void Update()
    {
        act_audio();
        act_music();
       
        
    }

    
    void act_music()
    {

        // GetInt returns 0 for a missing key, so music stays off until a setting has been saved.
        if ( PlayerPrefs.GetInt("music") == 0)
        {
           
            music.SetActive(false);
            music_but.SetActive(false);
            music_but_no.SetActive(true);

        }
        else
        {
            music.SetActive(true);
            music_but.SetActive(true);
            music_but_no.SetActive(false);
        }

    }

    /// <summary>
    /// Mirrors act_music for the "audio" key: 0, or a key never set, shows only the off button.
    /// </summary>
    void act_audio()
    {

        if (PlayerPrefs.GetInt("audio") == 0)
        {
           
            sound.SetActive(false);
            sound_but.SetActive(false);
            sound_but_no.SetActive(true);

        }
        else
        {
            sound.SetActive(true);
            sound_but.SetActive(true);
            sound_but_no.SetActive(false);
        }

    }
}
