/*
 * Handles one button of the quit dialog, chosen by btn. Yes exits the application, No and Exit
 * load the MainMenu scene, and More opens a store page. Touches on Android and mouse callbacks on
 * other platforms both end in ActionUp.
 */
using UnityEngine;

public class Quit : MonoBehaviour {
	public Texture2D normal_texture;
	public Texture2D selectr_texture;
	public AudioClip btn_sound;


	public enum btns{
		Yes,
		No,
		Exit,
		More
	};
	
	public btns btn;
	
	void Start(){
		// Caches a home-screen interstitial ad at start so it can be shown later without waiting
		// for a load.
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.HomeScreen);
	}
	
	// Update is called once per frame
	void Update () {
		//touch controller
		if(Input.touchCount > 0){
			for (var i =0; i<Input.touchCount; i++)
			{
				var touch = Input.GetTouch(i);
				if(touch.phase == TouchPhase.Began)
				{
					if (GetComponent<GUITexture>().HitTest(touch.position))
					{
						GetComponent<GUITexture>().texture = selectr_texture;
						play_btn_sound();
					}
				}
				else if(touch.phase == TouchPhase.Ended)
				{
					if(GetComponent<GUITexture>().HitTest(touch.position))
					{
						ActionUp();
					}
					GetComponent<GUITexture>().texture = normal_texture;
				}
			}
		}
		//end
	}
	
	public void play_btn_sound(){
		// The click plays only when the saved sound setting is exactly 1, and the log line runs
		// either way.
		if (PlayerPrefs.GetInt("sound") == 1) 
		{
			GetComponent<AudioSource>().PlayOneShot(btn_sound);
		}
		
		Debug.Log("pause");
			
	}
	
	public void OnMouseEnter(){
		if(!IsMobile())
		{
			GetComponent<GUITexture>().texture = selectr_texture;
			play_btn_sound();
		}
	}
	
	public void OnMouseExit(){
		if(!IsMobile())
		{
			GetComponent<GUITexture>().texture = normal_texture;
		}
	}
	
	public void OnMouseUp(){
		if(!IsMobile())
		{
			ActionUp();
		}
	}
	
	public void ActionUp(){
		switch(btn){
			case btns.Yes:
				// Application.Quit has no effect when running in the Unity Editor.
				Application.Quit();
			break;

			case btns.No:
				Application.LoadLevel("MainMenu");
			break;
			
			case btns.Exit:
				Application.LoadLevel("MainMenu");
			break;
			
			case btns.More:
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.studio.game");
			break;
		}
	}
	
	public bool IsMobile()
	{
        	if(Application.platform == RuntimePlatform.Android)
        	{
           		return true;
        	}
        	return false;
	}
}
