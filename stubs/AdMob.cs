// Stand-in for the ad service: it loads and shows no ad, and writes a line where one would show.
using System;
using UnityEngine;

public class AdMob : MonoBehaviour
{
    public static AdMob Instance;

    void Awake()
    {
        Instance = this;
    }

    public void ShowInterstitialBanner()
    {
        Console.WriteLine("interstitial ad");
    }
}
