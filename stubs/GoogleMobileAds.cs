// A plain stand-in for the Google Mobile Ads (AdMob) plug-in, not the service: no ad is fetched or
// drawn. An interstitial is ready from the frame after its load, a new load drops the ad that was
// ready, and each change of an ad's state is printed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build ()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView {
		string id;
		bool shown;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			id = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
		}

		public void Show ()
		{
			if (!shown)
			{
				shown = true;
				Console.WriteLine("ad: banner " + id + " shown");
			}
		}

		public void Hide ()
		{
			if (shown)
			{
				shown = false;
				Console.WriteLine("ad: banner " + id + " hidden");
			}
		}

		public void Destroy ()
		{
			shown = false;
			Console.WriteLine("ad: banner " + id + " destroyed");
		}
	}

	public class InterstitialAd {
		string id;
		bool loading;
		int loadFrame;
		bool destroyed;

		public InterstitialAd (string adUnitId)
		{
			id = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loading = !destroyed;
			loadFrame = Time.frameCount;
		}

		public bool IsLoaded ()
		{
			return loading && Time.frameCount > loadFrame;
		}

		// Showing uses the loaded ad up.
		public void Show ()
		{
			if (IsLoaded())
			{
				loading = false;
				Console.WriteLine("ad: interstitial " + id + " shown");
			}
		}

		public void Destroy ()
		{
			if (!destroyed)
			{
				destroyed = true;
				loading = false;
				Console.WriteLine("ad: interstitial " + id + " destroyed");
			}
		}
	}
}
