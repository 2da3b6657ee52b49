// Stand-in for the ad network, which is not rebuilt: it prints that an ad was requested.
using System;
using UnityEngine;

public class ads : MonoBehaviour
{
    void start_ad()
    {
        Console.WriteLine("ad requested");
    }
}
