using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the music or sound button's off sprite while that flag is muted.
/// </summary>
public class mute_button : MonoBehaviour
{
    public Sprite on_sprite, off_sprite;
    public bool is_sound;

    void Start()
    {
        sprite_swap();
    }

    void sprite_swap()
    {
        GetComponent<Image>().sprite = (is_sound ? GameManager1.isSoundMute : GameManager1.isMusicMute) ? off_sprite : on_sprite;
    }

    void sprite_swap2()
    {
        sprite_swap();
    }
}
