using UnityEngine;

/// <summary>
/// On the main camera: plays its AudioSource for each "Click", unless sound is muted.
/// </summary>
public class click_sound : MonoBehaviour
{
    void Click()
    {
        if (!GameManager1.isSoundMute)
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
