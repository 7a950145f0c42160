using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdController : MonoBehaviour {
    public static int counter = 0;
    // Use this for initialization
    void Start () {

        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        // Checked once, at scene start; if no ad is ready at that moment, nothing is shown.
        if (Advertisement.IsReady()) {
            Advertisement.Show();
        }

    }

    // Update is called once per frame
    void Update () {

	}
}
