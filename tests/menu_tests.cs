/*
 * These xUnit tests drive the menu through Program.load_menu and check panel flags, saved prefs,
 * level_no and console output. The constructor runs before each test: it deletes prefs.txt, clears
 * the mute flags, captures the console and loads a fresh scene. All scene and game state is
 * static, so every test starts by rebuilding it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class menu_tests
{
    System.IO.StringWriter output = new();
    main_menu_1 menu;
    string said => output.ToString();

    public menu_tests()
    {
        System.IO.File.Delete("prefs.txt");
        // These flags are read from prefs only once per process, so deleting prefs.txt does not
        // reset them.
        GameManager1.isMusicMute = GameManager1.isSoundMute = false;
        // The console is redirected before loading, so output from Start is captured too.
        System.Console.SetOut(output);
        menu = Program.load_menu();
    }

    /// <summary>
    /// Each Sprite is a separate object, so the reference comparison tells the off sprite from the
    /// on sprite.
    /// </summary>
    static bool shows_off(string name) => GameObject.Find(name).GetComponent<Image>().sprite == GameObject.Find(name).GetComponent<mute_button>().off_sprite;

    [Fact]
    public void menu_load_seeds_level_and_opens_weapon_selection_once()
    {
        Assert.True(menu.adv_panel.activeSelf && PlayerPrefs.GetInt("levels_unlocked") == 1 && Screen.orientation == ScreenOrientation.LandscapeLeft);
        GameManager1.make_weapon_selection = true;
        // The second load reruns Start with the flag set. The test expects weapon selection to
        // open and the flag to be cleared.
        menu = Program.load_menu();
        Assert.True(menu.Weapon_Selection.activeSelf && !menu.adv_panel.activeSelf && !GameManager1.make_weapon_selection);
    }

    [Fact]
    public void play_opens_level_selection()
    {
        menu.play_btn_presssed();
        Assert.True(menu.level_selection_panel.activeSelf && !menu.anim[0].activeSelf && said.Contains("plays"));
    }

    [Fact]
    public void level_button_hands_level_and_requests_ad_once_released()
    {
        menu.mission_btn_pressed(1);
        menu.level_btn_pressed(3);
        // Mission 1 with level 3 is expected to give level_no 23.
        Assert.True(GameManager.level_no == 23 && menu.stor_panel.activeSelf && said.Contains("ad requested"));
        GameObject date = GameObject.Find("read_date");
        date.GetComponent<read_date>().release_date = "2999-01-01";
        // SendMessage reruns read_date.Start with a future date, which turns dev_release off.
        date.SendMessage("Start");
        menu.level_btn_pressed(3);
        // Splitting on the text gives 2 pieces, which means exactly one "ad requested" in total,
        // so the second press asked for no ad.
        Assert.Equal(2, said.Split("ad requested").Length);
    }

    [Fact]
    public void settings_open_and_back()
    {
        menu.setting_btn_pressed();
        Assert.True(menu.setting_menu_panel.activeSelf && said.Contains("ad requested"));
        menu.back_of_setting_pressed();
        Assert.True(menu.main_menu_panel.activeSelf);
    }

    [Fact]
    public void mute_buttons_save_swap_and_hold_after_restart()
    {
        menu.music_clicked(GameObject.Find("music_btn"));
        menu.sound_clicked(GameObject.Find("sound_btn"));
        // The output is cleared so that the check for "plays" covers only what happens after the
        // restart.
        output.GetStringBuilder().Clear();
        // prefs.txt survives this reload, because load_menu clears only the object list.
        menu = Program.load_menu();
        Assert.True(PlayerPrefs.GetString("Sound") == "yes" && GameManager1.isMusicMute && shows_off("sound_btn"));
        menu.music_clicked(GameObject.Find("music_btn"));
        Assert.True(PlayerPrefs.GetString("Music") == "no" && !GameManager1.isMusicMute && !shows_off("music_btn"));
        Assert.DoesNotContain("plays", said);
    }

    [Fact]
    public void exit_links_and_share_open_addresses()
    {
        menu.exit();
        menu.rate_us_btn_pressed();
        menu.more_game_pressed();
        menu.open_more_games1();
        menu.share_game();
        Assert.True(menu.rate_us_panel.activeSelf && said.Contains("ad requested") && said.Contains("mailto:"));
        // Five pieces mean four "OpenURL" lines across the five calls.
        Assert.Equal(5, said.Split("OpenURL").Length);
    }

    [Fact]
    public void store_header_and_backs_without_ads_object()
    {
        // Without the ads object, the menu is expected to open and close panels normally.
        menu = Program.load_menu(false);
        menu.open_store_header();
        Assert.True(menu.store_header.activeSelf);
        menu.close_store_header();
        menu.play_btn_presssed();
        menu.back_of_level_selection_pressed();
        menu.back_of_mission_pressed();
        menu.show_ads();
        Assert.True(menu.main_menu_panel.activeSelf && menu.adv_panel.activeSelf && !menu.store_header.activeSelf && !menu.level_selection_panel.activeSelf);
    }
}
