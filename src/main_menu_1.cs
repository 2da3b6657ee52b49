/*
 * Runs a main menu screen. Start loads the mute flags and the unlocked level count from
 * PlayerPrefs, then either jumps straight to weapon selection when
 * GameManager1.make_weapon_selection is set, or shows the ad panel. Button handlers swap which
 * panels are active, send "Click" to the main camera, and store choices in static fields. A
 * mission must be picked before a level, because level_btn_pressed combines the current mission_no
 * with the level index to form GameManager.level_no.
 */
using UnityEngine;
using UnityEngine.UI;

public class main_menu_1 : MonoBehaviour
{

    public GameObject[] buttons;


    private bool isMusicMute;
    private bool isSoundMute;
    private int levels_unlocked = 1;
    public GameObject store_header;
    public GameObject level_selection_panel, setting_menu_panel, main_menu_panel, stor_panel, Weapon_Selection;
    public GameObject rate_us_panel;
    public GameObject adv_panel;
    /// <summary>
    /// Static, so the chosen mission outlives this component. Each Start resets it to 0, so levels
    /// count from the first block of 20 until a mission button is pressed.
    /// </summary>
    public static int mission_no = 0;
    int level_no;
    GameObject ads_obj;
    // Use this for initialization
    void Start()
    {

        // A stored "yes" means muted. Any other value, including an absent key, leaves it unmuted.
        if (PlayerPrefs.GetString("Music") == "yes")
        {
            isMusicMute = true;
        }
        else
        {
            isMusicMute = false;
        }


        if (PlayerPrefs.GetString("Sound") == "yes")
        {
            isSoundMute = true;
        }
        else
        {
            isSoundMute = false;
        }

        // Seeds the count to 1 on first run, so the GetInt below always reads a stored value.
        if (!PlayerPrefs.HasKey("levels_unlocked"))
        {
            PlayerPrefs.SetInt("levels_unlocked", 1);
        }
        levels_unlocked = PlayerPrefs.GetInt("levels_unlocked");



        // The flag is cleared here, so only one menu load skips straight to weapon selection.
        if (GameManager1.make_weapon_selection)
        {
            GameManager1.make_weapon_selection = false;
            main_menu_panel.SetActive(false);
            Weapon_Selection.SetActive(true);
        }

        else
        {
            adv_panel.SetActive(true);
        }

        // If no object has this tag, ads_obj stays null and show_ads does nothing.
        if (GameObject.FindGameObjectWithTag("ads_obj") != null)
        {
            ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
        }


        // Keeps the screen awake and fixes landscape orientation while the menu is shown.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        mission_no = 0;

    }

    public void play_btn_presssed()
    {
        main_menu_panel.SetActive(false);
        adv_panel.SetActive(false);
        level_selection_panel.SetActive(true);
        Camera.main.SendMessage("Click");

        if (anim.Length > 0)
        {
            foreach (GameObject _anim in anim)
            {
                _anim.SetActive(false);
            }
        }
    }


    public void setting_btn_pressed()
    {

        // An ad is requested only while read_date.dev_release is true.
        if (read_date.dev_release)
        {
            show_ads();
        }


        main_menu_panel.SetActive(false);
        setting_menu_panel.SetActive(true);
        Camera.main.SendMessage("Click");
        if (anim.Length > 0)
        {
            foreach (GameObject _anim in anim)
            {
                _anim.SetActive(false);
            }
        }

    }

    public void exit()
    {
        if (read_date.dev_release)
        {
            show_ads();
        }
        rate_us_panel.SetActive(true);
        Camera.main.SendMessage("Click");
    }


    public void rate_us_btn_pressed()
    {
        Application.OpenURL(links.rate_us_link);
        Camera.main.SendMessage("Click");
    }

    public void more_game_pressed()
    {
        Application.OpenURL(links.more_games_link);
        Camera.main.SendMessage("Click");
    }
    public void mission_btn_pressed(int mission_no_pressed)
    {
        // Only records the mission. No panel changes, so a level button press must follow.
        mission_no = mission_no_pressed;
    }
    public void back_of_mission_pressed()
    {
        main_menu_panel.SetActive(true);
        adv_panel.SetActive(true);
        Camera.main.SendMessage("Click");
    }

    public void level_btn_pressed(int level_no_pressed)
    {
        if (read_date.dev_release)
        {
            show_ads();
        }


        level_no = level_no_pressed;
        // Each mission spans 20 levels. For example, mission 2 with level button 3 gives 3 + 2 *
        // 20 = 43, which is published to GameManager.level_no before the store panel opens.
        level_no = level_no + mission_no * 20;
        GameManager.level_no = level_no;
        level_selection_panel.SetActive(false);
        stor_panel.SetActive(true);
        Camera.main.SendMessage("Click");

    }
    public void back_of_level_selection_pressed()
    {
        level_selection_panel.SetActive(false);
        main_menu_panel.SetActive(true);
        Camera.main.SendMessage("Click");
    }

    public void music_clicked(GameObject button_clicked)
    {
        // Flips the mute state and persists "yes" for muted or "no" for unmuted. Both branches
        // mirror the state into GameManager1.
        if (!isMusicMute)
        {
            Camera.main.SendMessage("Click");
            isMusicMute = true;
            PlayerPrefs.SetString("Music", "yes");
            GameManager1.isMusicMute = true;
        }
        else
        {
            Camera.main.SendMessage("Click");
            isMusicMute = false;
            PlayerPrefs.SetString("Music", "no");
            GameManager1.isMusicMute = false;
        }

        // Sent in either direction, so the button's sprite flips on every press.
        button_clicked.SendMessage("sprite_swap");
    }


    public void sound_clicked(GameObject sound_btnClicked)
    {

        if (!isSoundMute)
        {
            Camera.main.SendMessage("Click");
            isSoundMute = true;
            PlayerPrefs.SetString("Sound", "yes");
            GameManager1.isSoundMute = true;

        }
        else
        {
            Camera.main.SendMessage("Click");
            isSoundMute = false;
            PlayerPrefs.SetString("Sound", "no");
            GameManager1.isSoundMute = false;
        }

        // Sound uses a separate message name, sprite_swap2, from music.
        sound_btnClicked.SendMessage("sprite_swap2");

    }
    public void back_of_setting_pressed()
    {
        setting_menu_panel.SetActive(false);
        main_menu_panel.SetActive(true);
        Camera.main.SendMessage("Click");

    }
    public void show_ads()
    {
        if (ads_obj != null)
        {
            ads_obj.SendMessage("start_ad");
        }
    }

    public void open_more_games1()
    {
        Application.OpenURL(links.more_games_link1);
    }

    public void open_store_header()
    {
        store_header.SetActive(true);
    }

    public void close_store_header()
    {
        store_header.SetActive(false);
    }

    public void share_game()
    {
        // Looks up an active Share component in the scene each time, rather than caching one.
        Share s = FindObjectOfType(typeof(Share)) as Share;

        s.share_game();



    }
    /// <summary>
    /// Objects hidden when leaving the main menu for level selection or settings. The back handlers
    /// here do not turn them on again.
    /// </summary>
    public GameObject[] anim;
}
