/*
 * Requests a Tappx interstitial load once, when this object starts.
 */
using UnityEngine;

public class TappxLoad : MonoBehaviour
{
    void Start()
    {
        TappxManagerUnity.instance.loadInterstitial();
    }


    void Update()
    {

    }
}
