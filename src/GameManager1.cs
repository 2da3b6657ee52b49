using UnityEngine;

/// <summary>
/// Flags shared with the game; the mute flags start from the saved settings ("yes" is muted).
/// </summary>
public class GameManager1
{
    public static bool make_weapon_selection;
    public static bool isMusicMute = PlayerPrefs.GetString("Music") == "yes";
    public static bool isSoundMute = PlayerPrefs.GetString("Sound") == "yes";
}
