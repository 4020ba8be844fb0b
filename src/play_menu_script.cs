/*
 * Drives the main menu. Start hides the continue button when "enemy_com" is 0 and starts a timer
 * that hides img after 7.9 s. Each frame shows or hides the sound and music objects and swaps
 * their on/off buttons to match the saved settings. new_game loads the given scene and writes the
 * same starting progress as game_meneger.delete_data. load_level loads a scene without touching
 * the saved data.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class play_menu_script : MonoBehaviour
{
    public GameObject sound;
    public GameObject sound_but;
    public GameObject sound_but_no;

    public GameObject music;
    public GameObject music_but;
    public GameObject music_but_no;

    public GameObject img;
    public GameObject cont_button;
    
    // Start is called before the first frame update
    void Start()
    {
        // Only exactly 0 hides the button; the -1 written by a reset leaves it shown.
        if ( PlayerPrefs.GetInt("enemy_com") == 0)
        { cont_button.SetActive(false); }
        StartCoroutine(deactive_img());
    }

    // Update is called once per frame
    void Update()
    {
        act_audio();
        act_music();
    }


    public void load_level(string name_level)
    {

        SceneManager.LoadScene(name_level);
    }


    /// <summary>
    /// LoadScene switches scenes only at the end of the frame, so the resets below are written
    /// before the new scene's scripts start.
    /// </summary>
    public void new_game(string name_level)
    {

        SceneManager.LoadScene(name_level);

        PlayerPrefs.SetInt("accuracy_bonus", 0);
        PlayerPrefs.SetInt("attackspeed_bonus", 0);
        PlayerPrefs.SetInt("health_bonus", 0);
        PlayerPrefs.SetInt("points", 0);
        PlayerPrefs.SetInt("money", 20);
        PlayerPrefs.SetInt("level_score", 0);
        PlayerPrefs.SetInt("equip_gun", 0);
        PlayerPrefs.SetString("level", "Level 1");
        PlayerPrefs.SetString("player_name", "Player");
        PlayerPrefs.SetInt("enemy_com", -1);

    }




    public void status_audio( int status)
    {
        PlayerPrefs.SetInt("audio", status);
    }

    public void status_music( int status)
    {
        PlayerPrefs.SetInt("music", status);
    }

    /// <summary>
    /// GetInt returns 0 for a missing key, so music shows as off until status_music saves a value.
    /// </summary>
    void act_music()
    {

        if (PlayerPrefs.GetInt("music") == 0)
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

    IEnumerator deactive_img()
    {
        
        // img stays active for 7.9 s after the menu starts and is then hidden.
        yield return new WaitForSeconds(7.9f);
        img.SetActive(false);


    }

}
