using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The ads script on the scene object "Admob": requests the banner and the interstitial, and shows
/// the interstitial once it has loaded.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	private BannerView bannerView;
	private InterstitialAd interstitial;

	public void RequestBanner()
	{
		bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public void ShowInterstitial()
	{
		if(interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			Debug.Log("Interstitial is not ready yet.");
		}
	}
}
