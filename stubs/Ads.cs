// Stand-ins for the AdMob plugin (AdmobAdds) and the Heyzap SDK (HeyzapAds, HZInterstitialAd):
// they show no ad and say so.
using UnityEngine;

public static class AdmobAdds
{
	public static void Load_Interstitial() { Engine.Log("AdMob stand-in: interstitial loaded, no ad"); }
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	public static void start(string publisherId, int flags) { Engine.Log("Heyzap stand-in: started, no ads"); }
}

public static class HZInterstitialAd
{
	public static void fetch(string tag) { Engine.Log("Heyzap stand-in: interstitial fetched, no ad"); }
	/// <summary>
	/// Shows nothing, where Heyzap shows a fetched interstitial.
	/// </summary>
	public static void show(string tag) { Engine.Log("Heyzap stand-in: interstitial ad, none shown"); }
}
