/*
 * On start, loads a Tappx interstitial, initializes Unity Ads, then requests AdMob banner and
 * interstitial.
 */
using UnityEngine;
using UnityEngine.Advertisements;



public class UnityAdsInit : MonoBehaviour {

    void Start ()
    {

        TappxManagerUnity.instance.loadInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        // Needs a scene object named Admob carrying that component.
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
    }

    // Update is called once per frame
    void Update ()
    {

    }
}
