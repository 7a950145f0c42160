using UnityEngine;
using UnityEngine.Advertisements;

public class AdController2 : MonoBehaviour {
    public GameObject ads;
    public static int counter1 = 0;

    void Awake()
    {
        // The static counter survives scene loads and is separate from AdController1.counter1.
        counter1++;
    }
    // Update is called once per frame
    void Update () {
	
	}
}
