using System;
using UnityEngine;

/// <summary>
/// Sets dev_release once release_date (yyyy-MM-dd) has come; the menu requests ads only then.
/// </summary>
public class read_date : MonoBehaviour
{
    public static bool dev_release;
    public string release_date;

    void Start()
    {
        dev_release = DateTime.Today >= DateTime.Parse(release_date);
    }
}
