using UnityEngine;

public class Resize : MonoBehaviour {
	/// <summary>
	/// Scales an inset laid out for 800x480 to the current screen. With inset x 100, ratiox is 8,
	/// so a 1600-wide screen gets x 200. An inset of 0 gives an infinite ratio, so it stays 0.
	/// </summary>
	void Awake () { 
        //  Get our ratios from the original to the current screen sizes
        float ratiox = 800/GetComponent<GUITexture>().pixelInset.x;
        float ratioy = 480/GetComponent<GUITexture>().pixelInset.y;
        float ratiow = 800/GetComponent<GUITexture>().pixelInset.width;
        float ratioh = 480/GetComponent<GUITexture>().pixelInset.height;
        // Set the scaled dimensions to the pixelInset
        GetComponent<GUITexture>().pixelInset = new Rect(
            	Screen.width/ratiox,
            	Screen.height/ratioy,
            	Screen.width/ratiow,
            	Screen.height/ratioh
            );
    }
}
