/*
 * Drives one menu button. Hover or touch swaps in the highlight texture and plays the click sound,
 * and a release over the button runs ActionUp for the Status held in btn. Most actions take the
 * shared is_btn_press lock and start a coroutine. The coroutine plays the menu's exit animations,
 * shows the loading window, sometimes shows an interstitial ad, and then loads another scene.
 * Choices pass between scenes through PlayerPrefs keys such as is_Quickmatch, is_match_start and
 * is_tounament_team_set.
 */
using UnityEngine;

using System.Collections;

public class MainMenu : MonoBehaviour {

	public Texture2D normal_texture;	
	public Texture2D selectr_texture;
	public AudioClip btn_sound;
	public enum Status{Play_quick_match,Play_tounament,Quick_Match,Tournament,Back,New_tounament,MoreGames,Rating,Setting,Helps,ZIGZAG,HUNTING};
	
	public Status btn;
	/// <summary>
	/// This is static, so one press locks every MainMenu button at once; only Start and reset clear
	/// it, and the coroutines never do.
	/// </summary>
	public static bool is_btn_press;

	public GameObject Loaing_window;
	public GameObject Help_window;

	#region unityApi

	// Use this for initialization
	public void  Start () 
	{
		// Asks the component on the scene object named Admob to request an interstitial; the
		// coroutines later call ShowInterstitial on the same component, so that object must exist
		// in the scene.
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial ();
		is_btn_press=false;
		PlayerPrefs.SetInt("is_match_start",1);
		// First run only: while flag_player_no is missing, the defaults are saved as player flag
		// 0, opponent flag 2 and sound on.
		if(!PlayerPrefs.HasKey("flag_player_no"))
		{
			PlayerPrefs.SetInt("flag_player_no",0);
			PlayerPrefs.SetInt("flag_oplayer_no",2);
			PlayerPrefs.SetInt("sound",1);
		}
	
	}
	
	public void play_btn_sound()
	{
		// Sound counts as on only when the saved value is exactly 1; a missing key reads as 0, so
		// the click stays silent.
		if(PlayerPrefs.GetInt("sound")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btn_sound);
		}
	}
	// Update is called once per frame
	public void Update ()
	{

		
		if(Input.touchCount>0)
		{
			if (Input.touchCount > 0) { //if there is any touch
				for (int i = 0; i < Input.touchCount; i++) { //if there are more than one touch
					Touch t = Input.GetTouch(i); //fetch the touch
					// Each touch is handled on its own. Began over the button highlights it. Ended
					// anywhere restores the normal texture, but it runs ActionUp only when the
					// touch ends over the button and no press is locked.
					if (t.phase == TouchPhase.Began) 
					{
						if(GetComponent<GUITexture>().HitTest(t.position))
						{
							GetComponent<GUITexture>().texture=selectr_texture;
							play_btn_sound();
						}

					}
					if (t.phase == TouchPhase.Ended) {
						if(!is_btn_press && GetComponent<GUITexture>().HitTest(t.position))
						{
							ActionUp();
						}
						GetComponent<GUITexture>().texture=normal_texture;
					}
				}
			}
		}
		// Only the button whose btn is Rating reacts to Escape, showing an ad through the
		// singleton ad manager and then loading the Quit scene.
		if(btn==Status.Rating &&Input.GetKeyDown(KeyCode.Escape))
		
		{
			TappxManagerUnity.instance.interstitialShow();
			Application.LoadLevel("Quit");
		}
	}

	#endregion

	#region Other Methode
	
	public void OnMouseEnter()
	{
		// Hover is ignored on Android, where Update gives the highlight from touches instead.
		if(!IsMobile())
		{
			 
			GetComponent<GUITexture>().texture=selectr_texture;
			play_btn_sound();

		}

	}
	
	public void OnMouseExit()
	{
		if(!IsMobile())
		{
			 
			GetComponent<GUITexture>().texture=normal_texture;
			
		}
	}
	
	public void OnMouseUp()
	{
		// Touches check the same lock in Update.
		if(!is_btn_press && !IsMobile())
		{ 
		
			ActionUp();

		}
		
	}
	
	public void  ActionUp ()
	{
		switch(btn)
		{

		// is_Quickmatch is saved now, before the coroutine's 2.5-second wait, while the lock stops
		// other buttons during that wait.
		case Status.Quick_Match:
		{PlayerPrefs.SetInt("is_Quickmatch",1);
				is_btn_press=true;
				StartCoroutine(Wait_Quick_Match());
						break;
		}
		case Status.Play_quick_match:
		{	is_btn_press=true;
			StartCoroutine(Wait_Play_Quick_Match());
			break;
		}
		// This case loads a tournament scene at once, with no coroutine or animation: tounament_1
		// when is_tounament_team_set is 0 or missing, otherwise tounament_2.
		case Status.Play_tounament:
		{ 	is_btn_press=true;
				PlayerPrefs.SetInt("is_match_start",1);
				Loaing_window.active=true;
				PlayerPrefs.SetInt("is_Quickmatch",0);
				if(PlayerPrefs.GetInt("is_tounament_team_set")==0)
				{Application.LoadLevel("tounament_1");}
				else {Application.LoadLevel("tounament_2");}
				break;
		}
		case Status.Tournament:
		{is_btn_press=true;
			PlayerPrefs.SetInt("is_Quickmatch",0);
			PlayerPrefs.SetInt("is_match_start",1);
		StartCoroutine(Wait_Tournament());
			break;
		}
		// Back loads MainMenu straight away and does not take the is_btn_press lock.
		case Status.Back:
		{Loaing_window.active=true;
			Application.LoadLevel("MainMenu"); 
			break;
		}
		case Status.New_tounament:
		{
			is_btn_press=true;
			StartCoroutine(Wait_New_tounament());
			break;
		}
		case Status.Setting:
		{	is_btn_press=true;
			StartCoroutine(Wait_Setting());
			break;
		}
		case Status.Helps:
		{	is_btn_press=true;
			StartCoroutine(Wait_Help());
			break;
		}
		// Rating, MoreGames and HUNTING only open a store page in the browser and leave the lock
		// unset, so the menu stays usable; ZIGZAG has no case and does nothing.
		case Status.Rating:
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.soccermatch");
			break;
		}
		case Status.MoreGames:
		{
			Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
			break;
		}

		case Status.HUNTING:
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.wildtracker");
			break;
		}
		
		}
	}
	public void btn_animtions()
	{
		// Only the four buttons that lead into a timed coroutine play the exit animations. Each
		// object is found by its path under MainMenu, so if one is renamed, Find returns null and
		// GetComponent throws.
		if(btn==Status.Quick_Match || btn==Status.Tournament ||btn==Status.Setting || btn==Status.Helps)
		{
			GameObject.Find("MainMenu/abtn_QuickPlay").GetComponent<Animation>().Play("out_quickplay");
			GameObject.Find("MainMenu/abtn_tournament").GetComponent<Animation>().Play("out_tournametn");
			GameObject.Find("MainMenu/abtn_setting").GetComponent<Animation>().Play("out_setting");
			GameObject.Find("MainMenu/abtn_hellp").GetComponent<Animation>().Play("out_help");
			GameObject.Find("MainMenu/abtn_more").GetComponent<Animation>().Play("out_more");
		}
	}
	
	public bool IsMobile()
	{
		return Application.platform==RuntimePlatform.Android;
	}

	/// <summary>
	/// Hellp reaches this through SendMessage by name, so it must keep this name and take no
	/// parameters.
	/// </summary>
	public void reset()
	{
		is_btn_press=false;
	}
	/// <summary>
	/// Timeline: the animations start, the loading window appears at 1.5 s and Quickplay loads at
	/// 2.5 s.
	/// </summary>
	public IEnumerator Wait_Quick_Match()
	{
		btn_animtions();
		yield return new WaitForSeconds(1.5f);
	Loaing_window.active=true;
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("Quickplay");
	}
	/// <summary>
	/// No exit animation here: the loading window shows at once, the Admob interstitial at 2 s, and
	/// LoadingScene5 loads at 2.5 s.
	/// </summary>
	public IEnumerator Wait_Play_Quick_Match()
	{
		Loaing_window.active=true;
		yield return new WaitForSeconds(2f);
 		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial ();
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("LoadingScene5");
		PlayerPrefs.SetInt("is_match_start",1);
		PlayerPrefs.SetInt("is_Quickmatch",1);
	}
	/// <summary>
	/// With no saved teams this waits 2 s more to show an ad and then loads tounament_1; otherwise
	/// tounament_2 loads right after the loading window appears at 1.5 s.
	/// </summary>
	public IEnumerator Wait_Tournament()
	{
		btn_animtions();
		yield return new WaitForSeconds(1.5f);
		Loaing_window.active=true;
		if(PlayerPrefs.GetInt("is_tounament_team_set")==0)
		{
			yield return new WaitForSeconds(1f);
			 GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial ();
			yield return new WaitForSeconds(1f);
		Application.LoadLevel("tounament_1"); 
		}
		else {Application.LoadLevel("tounament_2");}
	}
	/// <summary>
	/// The loading window shows at once, together with the animations, and shop_football loads
	/// after 1.5 s.
	/// </summary>
	public IEnumerator Wait_New_tounament()
	{
		btn_animtions();
		Loaing_window.active=true;
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("shop_football"); 
	}
	public IEnumerator Wait_Setting()
	{
		btn_animtions();
		yield return new WaitForSeconds(1.5f);
		Loaing_window.active=true;
		yield return new WaitForSeconds(1f);
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial ();
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("setting"); 
	}
	/// <summary>
	/// This path shows its ad through the singleton ad manager instance rather than the Admob
	/// object; Help loads at 3 s.
	/// </summary>
	public IEnumerator Wait_Help()
	{
		btn_animtions();
		yield return new WaitForSeconds(1.5f);
		Loaing_window.active=true;
		yield return new WaitForSeconds(1f);
		TappxManagerUnity.instance.interstitialShow();
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Help"); 
	}
	#endregion
}
