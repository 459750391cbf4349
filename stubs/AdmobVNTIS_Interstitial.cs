/*
 * Stand-in for the ad plugin's interstitial: no ad service is reached. Showing one prints a line
 * and raises OnAdOpened, as an ad that opened would.
 */
using System;

public class AdmobVNTIS_Interstitial
{
    static readonly AdmobVNTIS_Interstitial instance = new AdmobVNTIS_Interstitial();

    public event Action OnAdOpened;

    public static AdmobVNTIS_Interstitial _get() => instance;

    public static void _showInterstitialImmediately()
    {
        Console.WriteLine("interstitial shows");
        instance.OnAdOpened?.Invoke();
    }
}
