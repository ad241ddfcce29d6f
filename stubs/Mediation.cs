// Stand-in for the ad service wrapper (Mediation), which is not rebuilt: it shows no ads and only
// prints each call.
using System;

public class Mediation
{
    public static Mediation Instance { get; } = new Mediation();

    public void LoadConsent()
    {
        Console.WriteLine("ad LoadConsent");
    }

    public void RequestBanner()
    {
        Console.WriteLine("ad RequestBanner");
    }

    public void RequestInterstitial()
    {
        Console.WriteLine("ad RequestInterstitial");
    }

    public void ShowBanner()
    {
        Console.WriteLine("ad ShowBanner");
    }

    public void ShowInterstitial()
    {
        Console.WriteLine("ad ShowInterstitial");
    }
}
