using UnityEngine;
using ChartboostSDK;

public class ChartBoostAds : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Shows an interstitial at the default location each time this object's scene starts.
        Chartboost.showInterstitial(CBLocation.Default);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
