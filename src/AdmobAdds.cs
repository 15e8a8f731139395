using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Banner and interstitial are static so the static Load_/Hide_ methods can reach them; they hold
/// whichever instance started last.
/// </summary>
public class AdmobAdds : MonoBehaviour {
	public bool MainMenu_Banner;
	public bool GameOver_Interstitial;
	public string BannerID;
	public string InterstitialID;
	private static BannerView bannerView;
	private static InterstitialAd interstitial;
	void _LoadBanner()
	{
		if (bannerView != null)
		{
			bannerView.Destroy ();
		}
		bannerView = new BannerView ( BannerID, AdSize.Banner, AdPosition.Bottom);
		var request = new AdRequest.Builder().Build ();
		bannerView.LoadAd (request);
	}

	void _LoadInterstitial()
	{
		if (interstitial != null)
		{
			interstitial.Destroy ();
		}
		interstitial = new InterstitialAd ( InterstitialID );
		var request = new AdRequest.Builder().Build ();
		interstitial.LoadAd (request);
	}

	// Use this for initialization
	void Start () {
		_LoadBanner ();
		_LoadInterstitial ();
	}
	
	// Update is called once per frame
	void Update () {
		if (MainMenu_Banner)
		{
			Load_Banner ();
		}
		// Shows the first interstitial loaded while the flag is set, then clears the flag.
		if ( GameOver_Interstitial && interstitial.IsLoaded() )
		{
			Load_Interstitial ();
			GameOver_Interstitial = false;
		}

	}

	/// <summary>
	/// Shows the current ad, then requests a fresh one; Show only displays once IsLoaded is
	/// true.
	/// </summary>
	public static void Load_Interstitial() 
	{
		interstitial.Show ();
		var request = new AdRequest.Builder().Build ();
		interstitial.LoadAd (request);
	}

	public static void Load_Banner() 
	{
		bannerView.Show ();
	}
	public static void Hide_Banner()
	{
		bannerView.Hide ();
	}

	/// <summary>
	/// Destroy frees the interstitial; later calls need _LoadInterstitial to run again first.
	/// </summary>
	public static void Hide_Interstitial()
	{
		interstitial.Destroy ();
	}
}
