/*
 * Handles one arrow of the settings screen, chosen by btn (match time, mode or speaker) and by
 * keys (next or back). Values live in static fields shared by a setting's paired arrows. They are
 * loaded from PlayerPrefs in Start and written back on each click, and gui_texture shows the image
 * for the current index.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	public Texture2D normal_texture;
	public Texture2D selectr_texture;
	public AudioClip btn_sound;
	
	public enum _setting
	{
		Times,
		Mode,
		Speaker
	};
	
	public enum Key{
		next,
		back
	};
	
	public _setting btn;
	public Key keys;
	
	
	/// <summary>
	/// These fields are static so the next and back arrows of a setting step the same value.
	/// </summary>
	public static int no_times = 0;
	public static int no_mode;
	public static int no_speaker;
	public Texture2D[] textures;
	public GUITexture gui_texture;
	
	void Start(){
		defaults();
	}
	
	void play_btn_sound(){
		if (PlayerPrefs.GetInt("sound") == 1)
		GetComponent<AudioSource>().PlayOneShot(btn_sound);
	}
	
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
				{	if(GetComponent<GUITexture>().HitTest(touch.position))
					{
						ActionUp();
					}
					GetComponent<GUITexture>().texture = normal_texture;
				}
			}
		}
		//end
		
		if(btn == _setting.Times && IsMobile())
		{
		// Only the Times arrow handles the Android back key, so one press loads the scene once.
		if(Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("MainMenu");
		}
		}
	}

	
	void OnMouseEnter() {
		if(!IsMobile())
		{
			GetComponent<GUITexture>().texture = selectr_texture;
		}
	}
	
	void OnMouseExit() {
		if(!IsMobile())
		{
			
			GetComponent<GUITexture>().texture = normal_texture;
		}
	}
	
	void OnMouseUp(){
		if(!IsMobile())
		{
			ActionUp();
		}
	}
	
	void ActionUp(){
		switch(btn){
			case _setting.Times:
				settime();
			break;
			case _setting.Mode:
				setmode();
			break;
			case _setting.Speaker:
				setspeaker();
			break;
		}
	}
	
	void defaults(){
		switch(btn){
			case _setting.Times:
				no_times = PlayerPrefs.GetInt("times");
				gui_texture.texture = textures[no_times];
			break;
			case _setting.Mode:
				no_mode = PlayerPrefs.GetInt("mode");
				gui_texture.texture = textures[no_mode];
			break;
			case _setting.Speaker:
				no_speaker = PlayerPrefs.GetInt("sound");
				// A saved sound value of 1 shows textures[0], because the image index is 1 minus
				// the saved value.
				gui_texture.texture = textures[1- no_speaker];
			break;
		}
	}
	
	void settime(){
		switch(keys){
			case Key.next:
				// The index is clamped to the texture range: with 3 textures, next at index 2
				// stays at 2, and the value is still saved.
				if(no_times < textures.Length -1 ){
				no_times ++;
				}
			break;
			case Key.back:
				if(no_times >0)
				{
				no_times --;
				}
			break;
		}
		PlayerPrefs.SetInt("times",no_times);
		gui_texture.texture = textures[no_times];
	}
	
	void setmode(){
		switch(keys){
			case Key.next:
				if(no_mode < textures.Length -1 ){
				no_mode ++;
				}
			break;
			case Key.back:
				if(no_mode >0)
				{
				no_mode --;
				}
			break;
		}
		PlayerPrefs.SetInt("mode",no_mode);
		gui_texture.texture = textures[no_mode];
	}
	
	void setspeaker(){
		
		switch(keys){
		
			case Key.next:
				if(no_speaker < textures.Length-1)
				{
				no_speaker ++;
				}
			
				// Next always stores 0 and back always stores 1 under the sound key, whether or
				// not the index moved.
				PlayerPrefs.SetInt("sound",0);
			break;
			
			case Key.back:
				if( no_speaker > 0 )
				{
				no_speaker --;
				}
				
				PlayerPrefs.SetInt("sound",1);
			break;
		}
		gui_texture.texture = textures[no_speaker];
	}
	
	bool IsMobile()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			return true;
		}
		return false;
	}
	

}
