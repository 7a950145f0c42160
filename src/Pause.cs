/*
 * Drives one in-match button whose btn value picks the action: pausing or resuming by setting
 * Time.timeScale and toggling window_owned, or leaving for another scene. Touch and mouse both
 * highlight the button, play the click sound and call ActionUp. These buttons have no press lock,
 * so every touch or mouse release over the button runs the action again. Every case that changes
 * scene first sets timeScale back to 1, because the value is global and would stay 0 in the next
 * scene.
 */
using UnityEngine;


public class Pause : MonoBehaviour {

	
	public Texture2D normal_texture;	
	public Texture2D selectr_texture;
	public AudioClip btn_sound;

	
	public enum statuss{Resume,Pause,Mainmenu,Next,Replay,Next_half};
	
	public statuss btn;

	/// <summary>
	/// The window that this button shows or hides: Pause shows it, and Resume and Next_half hide
	/// it.
	/// </summary>
	public GameObject window_owned;
	
	#region unityApi
	
	static public int count=0;
	void Start ()
	{
	Debug.Log("pause");
		
	}
	
	void play_btn_sound()
	{
		if(PlayerPrefs.GetInt("sound")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btn_sound);
		}
	}
	void Update ()
	{
		
		
		if(Input.touchCount>0)
		{
			if (Input.touchCount > 0) { //if there is any touch
				for (int i = 0; i < Input.touchCount; i++) { //if there are more than one touch
					Touch t = Input.GetTouch(i); //fetch the touch
					if (t.phase == TouchPhase.Began) 
					{
						if(GetComponent<GUITexture>().HitTest(t.position))
						{
							GetComponent<GUITexture>().texture=selectr_texture;
							play_btn_sound();
						}

					}
					if (t.phase == TouchPhase.Ended) {
						if(GetComponent<GUITexture>().HitTest(t.position))
						{
							ActionUp();
						}
						GetComponent<GUITexture>().texture=normal_texture;
					}
				}
			}
		}
	}
	
	#endregion
	
	#region Other Methode
	
	void OnMouseEnter()
	{
		if(!IsMobile())
		{
			
			GetComponent<GUITexture>().texture=selectr_texture;

			play_btn_sound();

		}
		
	}
	
	void OnMouseExit()
	{
		if(!IsMobile())
		{
			
			GetComponent<GUITexture>().texture=normal_texture;

		}
	}
	
	void OnMouseUp()
	{
		if(!IsMobile())
		{
			ActionUp();

		}

	}

	void  ActionUp ()
	{
		switch(btn)
		{
			
		case statuss.Resume:
		{Time.timeScale=1;
				window_owned.active=false;
						break;
		}
		case statuss.Pause:
		{
			// A timeScale of 0 freezes scaled time and physics, but Update and touch input keep
			// running, so the Resume button on the shown window still responds.
			window_owned.SetActive(true);
			//add pause 
			Time.timeScale=0;
			break;
		}


		case statuss.Mainmenu:
		{
			PlayerPrefs.SetInt("is_match_start",1);
			Time.timeScale=1;
			Application.LoadLevel("mainmenu"); 
			break;
		}
		case statuss.Next:
		{Time.timeScale=1;
			PlayerPrefs.SetInt("is_match_start",1);
			Application.LoadLevel("Quickplay"); 
			break;
		}
		case statuss.Next_half:
		{Time.timeScale=1;
			window_owned.active=false;
			break;
		}
		case statuss.Replay:
		{
			// Replay goes back to LoadingScene5 for a quick match and to tounament_1 for any other
			// mode.
			if(PlayerPrefs.GetInt("is_Quickmatch")==1)
			{
			Time.timeScale=1;
			PlayerPrefs.SetInt("is_match_start",1);
			Application.LoadLevel("LoadingScene5"); 
			}
			else
			{
				Time.timeScale=1;
				PlayerPrefs.SetInt("is_match_start",1);
				Application.LoadLevel("tounament_1"); 
			}
			break;
		}
		}
	}
	
	bool IsMobile()
	{
		return Application.platform==RuntimePlatform.Android;
	}
	
	#endregion
	
}
