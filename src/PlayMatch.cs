/*
 * Drives one button in the match-setup scenes: touch or mouse highlights it, plays the click sound
 * and runs ActionUp for the Statuss held in btn. Actions save the match mode to PlayerPrefs and
 * load a scene. Play_Status first draws a new tournament group with set_tounament, and Play_Tmatch
 * waits in a coroutine to show an interstitial before loading. There is no press lock, so each
 * release over the button runs its action.
 */
using UnityEngine;

using System.Collections;

public class PlayMatch : MonoBehaviour {

	/// <summary>
	/// This is static and is read again from PlayerPrefs in Start and in set_tounament, so the draw
	/// uses the latest saved choice.
	/// </summary>
	static int flag_player_no = 0;

	public Texture2D normal_texture;	
	public Texture2D selectr_texture;
	public AudioClip btn_sound;
	public enum Statuss{Play_quick_match,Play_Status,Play_Tmatch,Play_Qmatch,Back,New_tounament};
	
	public Statuss btn;
	 
	public GameObject Loaing_window;
	#region unityApi
	
	// Use this for initialization
	void Start ()
	{

		flag_player_no=PlayerPrefs.GetInt("flag_player_no");
	}
	/// <summary>
	/// Draws four distinct teams from indices 0 to 7 (the int form of Random.Range excludes 8),
	/// none equal to the player's flag. It saves them as group_t_0 to group_t_3 and marks the
	/// tournament as set, with status 0. Each loop redraws until its value clashes with no earlier
	/// pick, and at least seven candidates remain, so four always fit. p2 starts at 0 and is kept
	/// without a draw when 0 is neither the player's flag nor p1.
	/// </summary>
	void set_tounament()
	{
		int p1 =0;
		int p2 =0;
		int p3 =0;
		int p4 =0;
			flag_player_no=PlayerPrefs.GetInt("flag_player_no");
		p1=Random.Range(0,8);
		while(flag_player_no== p1)
		{
				p1=Random.Range(0,8);
		}

		while(flag_player_no==p2 || p1==p2)
		{
			 p2=Random.Range(0,8);
		}

		while(flag_player_no==p3 ||p3==p1 ||p3==p2)
		{
			p3=Random.Range(0,8);
		}
		while(flag_player_no==p4 ||p4==p1 ||p4==p2 ||p4==p3)
		{
			p4=Random.Range(0,8);
		}
		Debug.Log("  p1="+p1 +"  p2="+p2 +"  p3="+p3+"  p4="+p4+"  "+flag_player_no);
		PlayerPrefs.SetInt("group_t_"+0, p1);
		PlayerPrefs.SetInt("group_t_"+1, p2);
		PlayerPrefs.SetInt("group_t_"+2, p3);
		PlayerPrefs.SetInt("group_t_"+3, p4);
		PlayerPrefs.SetInt("is_tounament_team_set",1);
		PlayerPrefs.SetInt("tounament_status",0);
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
		// Escape quits the application only on the Play_quick_match button.
		if(btn==Statuss.Play_quick_match && Input.GetKeyDown(KeyCode.Escape))
		
		{
			Application.Quit();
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

		case Statuss.Play_quick_match:
		{ Loaing_window.active=true;
			Application.LoadLevel("LoadingScene5");
			PlayerPrefs.SetInt("is_match_start",1);
				break;
		}
		case Statuss.Play_Status:
		{
			set_tounament();
			Loaing_window.active=true;
			Application.LoadLevel("tounament_2");
			break;
		}

		case Statuss.Play_Tmatch:
		{
			StartCoroutine(Wait_TMatch());
			break;
		}
		case Statuss.Play_Qmatch:
		{
			Loaing_window.active=true;
			PlayerPrefs.SetInt("is_tournament",0);
			PlayerPrefs.SetInt("is_match_start",1);
			Application.LoadLevel("LoadingScene5");
			break;
		}


		case Statuss.Back:
		{Loaing_window.active=true;
			Application.LoadLevel("MainMenu"); 
			break;
		}
		// MainMenu's tournament buttons also load tounament_1 whenever is_tounament_team_set is 0,
		// so clearing it here sends later visits there too.
		case Statuss.New_tounament:
		{TappxManagerUnity.instance.interstitialShow();
			PlayerPrefs.SetInt("is_tounament_team_set",0);
			PlayerPrefs.SetInt("tounament_status",0);
			Application.LoadLevel("tounament_1"); 
			break;
		}
		}
	}
	/// <summary>
	/// The loading window shows at once and the ad at 1.5 s; then is_tournament is set to 2 and
	/// LoadingScene5 loads at 2 s, whereas Play_Qmatch sets is_tournament to 0 and loads at once.
	/// </summary>
	public IEnumerator Wait_TMatch()
	{
		Loaing_window.active=true;
		yield return new WaitForSeconds(1.5f);
		 GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial ();
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetInt("is_tournament",2);
		PlayerPrefs.SetInt("is_match_start",1);
		Application.LoadLevel("LoadingScene5");
	}
	bool IsMobile()
	{
		return Application.platform==RuntimePlatform.Android;
	}
	
	#endregion

}
