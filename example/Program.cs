using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: loads the menu scene, then presses a button per argument.
/// </summary>
public class Program
{
    /// <summary>
    /// Every public field of type GameObject counts as a panel. The list is read once and reused by
    /// each load and each print.
    /// </summary>
    static FieldInfo[] panels = typeof(main_menu_1).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToArray();

    /// <summary>Builds the menu scene and runs each component's Start once.</summary>
    public static main_menu_1 load_menu(bool with_ads = true)
    {
        // Later loads would otherwise leave old objects that Find could return, since Find gives
        // the first active match.
        GameObject.all.Clear();
        // The MainCamera tag is what Camera.main searches for.
        GameObject camera = new("main_camera", "MainCamera");
        camera.AddComponent<AudioSource>();
        camera.AddComponent<click_sound>();
        if (with_ads)
        {
            new GameObject("ads", "ads_obj").AddComponent<ads>();
        }
        new GameObject("share").AddComponent<Share>();
        new GameObject("read_date").AddComponent<read_date>().release_date = "2026-01-01";
        foreach (string name in new[] { "music_btn", "sound_btn" })
        {
            GameObject button = new(name);
            button.AddComponent<Image>();
            mute_button swap = button.AddComponent<mute_button>();
            (swap.on_sprite, swap.off_sprite, swap.is_sound) = (new Sprite(), new Sprite(), name == "sound_btn");
        }
        main_menu_1 menu = new GameObject("main_menu").AddComponent<main_menu_1>();
        foreach (FieldInfo panel in panels)
        {
            // Each panel gets its own object named after its field. Only main_menu_panel starts
            // active, so Find cannot see the others until they are opened.
            panel.SetValue(menu, new GameObject(panel.Name) { activeSelf = panel.Name == "main_menu_panel" });
        }
        menu.anim = new[] { new GameObject("anim") };
        // Start can create objects, and that adds them to the list being walked, so a copy is
        // iterated.
        GameObject.all.ToList().ForEach(g => g.call("Start"));
        return menu;
    }

    public static void Main(string[] args)
    {
        main_menu_1 menu = load_menu();
        foreach (string press in args)
        {
            string[] words = press.Split(' ');
            // "level_btn_pressed 3" passes the number 3, and "music_clicked music_btn" passes the
            // found object. A single word passes no arguments, and any words after the second are
            // ignored.
            object[] argument = words.Length > 1 ? new[] { int.TryParse(words[1], out int n) ? n : (object)GameObject.Find(words[1]) } : null;
            typeof(main_menu_1).GetMethod(words[0]).Invoke(menu, argument);
            Console.WriteLine(press + ": open " + string.Join(", ", panels.Where(f => ((GameObject)f.GetValue(menu)).activeSelf).Select(f => f.Name)) + "; level_no " + GameManager.level_no);
        }
    }
}
