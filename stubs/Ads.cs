// Stand-ins for the Unity Ads, Chartboost and Tappx SDKs (not those SDKs): no network; a load marks an ad loaded and a show prints a line.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static void Initialize(string gameId)
		{
			ready = true;
			Debug.Log("Unity Ads initialized for " + gameId);
		}

		public static bool IsReady() { return ready; }

		public static void Show()
		{
			if (ready)
				Debug.Log("Unity Ads shown");
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		public static readonly CBLocation HomeScreen = new CBLocation("HomeScreen");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { Debug.Log("Chartboost interstitial cached at " + location); }

		// Like the SDK, an interstitial that is not cached is loaded, then shown.
		public static void showInterstitial(CBLocation location) { Debug.Log("Chartboost interstitial shown at " + location); }
	}
}

public class TappxManagerUnity
{
	public static readonly TappxManagerUnity instance = new TappxManagerUnity();
	bool loaded;

	public void loadInterstitial()
	{
		loaded = true;
		Debug.Log("Tappx interstitial loaded");
	}

	public void interstitialShow()
	{
		if (loaded)
			Debug.Log("Tappx interstitial shown");
	}
}
