// A stand-in for the AdColony ad service's plug-in, which is not here: it shows no ad.
using System;

public static class AdColony
{
    public static void ShowVideoAd(string zoneId)
    {
        Console.WriteLine("AdColony: no ad is shown for zone " + zoneId);
    }
}
