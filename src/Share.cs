using System;
using UnityEngine;

/// <summary>
/// Hands the device a mail carrying the game's store address.
/// </summary>
public class Share : MonoBehaviour
{
    public void share_game()
    {
        Application.OpenURL("mailto:?body=" + Uri.EscapeDataString(links.rate_us_link));
    }
}
