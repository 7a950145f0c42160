// Stand-in for the Google Mobile Ads SDK (not that SDK): no network; a load marks an ad loaded and a show prints a line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class BannerView
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }

		// A banner shows as soon as it has loaded.
		public void LoadAd(AdRequest request) { Debug.Log("Admob banner shown at " + position); }
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Debug.Log("Admob interstitial loaded");
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (loaded)
				Debug.Log("Admob interstitial shown");
		}
	}
}
