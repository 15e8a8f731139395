// A plain stand-in for the Heyzap ads SDK, not the service: no ad is fetched or drawn. A fetch makes
// an ad ready at once, and showing it, which uses it up, is printed.
using System;
using System.Collections.Generic;

public static class HZInterstitialAd {
	static HashSet<string> available = new HashSet<string>();

	public static void fetch (string tag)
	{
		available.Add(tag);
	}

	public static bool isAvailable (string tag)
	{
		return available.Contains(tag);
	}

	public static void show (string tag)
	{
		if (available.Remove(tag))
		{
			Console.WriteLine("ad: Heyzap interstitial " + tag + " shown");
		}
	}
}
