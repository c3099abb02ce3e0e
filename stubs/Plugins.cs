// Stand-ins for the game's outside services: the ad networks and the device's share sheet.
// They show nothing; each prints what it was asked.
using System;

/// <summary>Stand-in for the interstitial ad plug-in.</summary>
public class InterstitialAdShow
{
    public static InterstitialAdShow Instance { get; } = new InterstitialAdShow();

    public void ShowInterstitial()
    {
        Console.WriteLine("ad: interstitial asked for");
    }
}

/// <summary>Stand-in for the other ad networks' plug-ins.</summary>
public static class ShowAds
{
    public static void ShowHeyzapp()
    {
        Console.WriteLine("ad: Heyzap asked for");
    }

    public static void ShowStartApp()
    {
        Console.WriteLine("ad: StartApp asked for");
    }

    public static void ShowUnityadd()
    {
        Console.WriteLine("ad: Unity Ads asked for");
    }
}

/// <summary>Stand-in for the device's share sheet plug-in.</summary>
public static class SocialNetworks
{
    public static void ShareURL(string title, string url)
    {
        Console.WriteLine("share: " + title + " " + url);
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>Stand-in for the mobile ads plug-in's native template ad type; empty.</summary>
    public class CustomNativeTemplateAd
    {
    }
}
