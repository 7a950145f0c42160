/*
 * Turns on the ads object on alternate Awake calls.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdController1 : MonoBehaviour {
    public GameObject ads;
    public static int counter1 = 0;

    void Awake()
    {
        // The static count is shared by all instances, so calls seeing 0, 2, 4 show ads.
        if (counter1 % 2 == 0) {
            ads.SetActive(true);
        }
        counter1++;
    }
    // Update is called once per frame
    void Update () {
	
	}
}
