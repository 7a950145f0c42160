/*
 * Drives one arrow button of the team selection screen, with its role set by btn. A tap on
 * Android, or a mouse release elsewhere, reaches ActionUp. ActionUp starts the exit animation on
 * that side's display cylinder, steps the flag index and saves it to PlayerPrefs. Update then
 * polls the animations: when the exit ends it swaps in the new team texture and plays the entry,
 * and when that ends it returns to rest. The flag indices are static, so each arrow can skip the
 * index held by the other side.
 */
using UnityEngine;

public class PlayerGallary : MonoBehaviour {
	public Texture2D normal_texture;
	public Texture2D selectr_texture;
	public AudioClip btn_sound;
	
	public enum Arrow_{
		next_player,
		back_player,
		next_oplayer,
		back_oplayer
	};
	
	public Arrow_ btn;

	/// <summary>
	/// These are shared by every instance so the player and opponent arrows can read each other's
	/// index, and both are reloaded from PlayerPrefs in Start.
	/// </summary>
	private static int flag_oplayer_no;
	private static int flag_player_no = 0;

	public GUITexture gui_Flag;
	public Texture2D[] tex_Flag;
	
	public enum atn_playermation{
		ddefault,
			player_in,
			player_out
	};
	
	public enum atn_oplayermation{
		oddefault,
			oplayer_in,
			oplayer_out
	};	
	
	/// <summary>
	/// This is the animation phase of this instance alone, and ActionUp ignores clicks until it is
	/// back at its default value.
	/// </summary>
	private atn_playermation atn_player;	
	private atn_oplayermation atn_oplayer;
	
	public Renderer player_rendr;
	public Renderer oplayer_rendr;
	public Texture[] players_tex;
	
	private GameObject cylnder_player;
	private GameObject cylnder_oplayer;
	private GameObject model_player,model_oplayer;
	public bool is_tounament;

	public GUITexture arrow_back;
	public GUITexture arrow_next;
	
	void Start(){
		cylnder_player = GameObject.Find("model_player");
		cylnder_oplayer = GameObject.Find("model_opponent");
		model_player = GameObject.Find("ch_player");
		model_oplayer = GameObject.Find("ch_oplayer");
		
		
		flag_player_no = PlayerPrefs.GetInt("flag_player_no");
		flag_oplayer_no = PlayerPrefs.GetInt("flag_oplayer_no");
		
		Debug.Log ("flag_oplayer_no" +flag_oplayer_no);
		
		if(is_tounament)
		{
			player_rendr.material.mainTexture = players_tex[flag_player_no] ;
			// The opponent index is reset only in memory here and is not saved.
			flag_oplayer_no = 0;
		}
		else
		{
			oplayer_rendr.material.mainTexture =players_tex[flag_oplayer_no];
			player_rendr.material.mainTexture = players_tex[flag_player_no];
			// Only the two next arrows set gui_Flag at start, each to its own side's saved flag.
			if(btn == Arrow_.next_oplayer)
			{
				gui_Flag.texture = tex_Flag[flag_oplayer_no];
			}
		}
		if(btn == Arrow_.next_player){
			gui_Flag.texture = tex_Flag[flag_player_no];
		}
		
		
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
					// A touch that begins on the button only highlights it and plays the click,
					// and the action waits for the touch to end over the button.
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
					// Any ended touch clears the highlight, including one lifted off the button.
					GetComponent<GUITexture>().texture = normal_texture;
				}
			}
		}
		//end
		
		switch(atn_player){
			case atn_playermation.ddefault:
			break;
			
			case atn_playermation.player_in:
				if(!cylnder_player.GetComponent<Animation>().IsPlaying("in_player")){
					atn_player = atn_playermation.ddefault;
					cylnder_player.transform.eulerAngles = new Vector3(cylnder_player.transform.eulerAngles.x,0f,cylnder_player.transform.eulerAngles.z);
					model_player.GetComponent<Animation>().Play("rest");
				}
			break;
			
			case atn_playermation.player_out:
				if(!cylnder_player.GetComponent<Animation>().IsPlaying("out_player")){
					
					// The texture changes only once the exit animation has finished, using the
					// index that ActionUp already advanced.
					player_rendr.material.mainTexture = players_tex[flag_player_no] ;
					
					atn_player = atn_playermation.player_in;
					// The player cylinder exits at yaw 90, re-enters at -90 and rests at 0, and
					// the opponent cylinder mirrors this with 270, 90 and 0.
					cylnder_player.transform.eulerAngles = new Vector3(cylnder_player.transform.eulerAngles.x,-90f,cylnder_player.transform.eulerAngles.z);
					cylnder_player.GetComponent<Animation>().Play("in_player");
					model_player.GetComponent<Animation>().Play("running");
				}
			break;
		}
		
		switch(atn_oplayer){
			case atn_oplayermation.oddefault:
			break;
			
			case atn_oplayermation.oplayer_in:
				if(!cylnder_oplayer.GetComponent<Animation>().IsPlaying("in_opponent")){
					atn_oplayer = atn_oplayermation.oddefault;
					cylnder_oplayer.transform.eulerAngles = new Vector3(cylnder_oplayer.transform.eulerAngles.x,0f,cylnder_oplayer.transform.eulerAngles.z);
					model_oplayer.GetComponent<Animation>().Play("rest");
				}
			break;
			
			case atn_oplayermation.oplayer_out:
				if(!cylnder_oplayer.GetComponent<Animation>().IsPlaying("out_opponent")){
					
					oplayer_rendr.material.mainTexture = players_tex[flag_oplayer_no] ;
					
					atn_oplayer = atn_oplayermation.oplayer_in;
					cylnder_oplayer.transform.eulerAngles = new Vector3(cylnder_oplayer.transform.eulerAngles.x,90f,cylnder_oplayer.transform.eulerAngles.z);
					cylnder_oplayer.GetComponent<Animation>().Play("in_opponent");
					model_oplayer.GetComponent<Animation>().Play("running");
				}
			break;
		}
		// Only the next-player arrow handles the Android back key, so one press loads the scene
		// once rather than once per button.
		if(btn == Arrow_.next_player && IsMobile())
		{
			if(Input.GetKeyDown (KeyCode.Escape)) {
				Application.LoadLevel("mainmenu");
			}
		}
	}

	
	void OnMouseEnter() {
		if(!IsMobile())
		{
			play_btn_sound();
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
	
	
	
	
	/// <summary>
	/// With 5 flags, player 1 and opponent 2 gives 3. Player 3 and opponent 4 stays at 3, since a
	/// jump of two would pass the last index. The index is saved even when it is unchanged.
	/// </summary>
	void next_player(){
		if(flag_player_no < tex_Flag.Length - 1)
		{
			if(flag_player_no+1 != flag_oplayer_no){
				flag_player_no = flag_player_no + 1;
			}else{
				if(flag_player_no+1 != tex_Flag.Length - 1){
					flag_player_no = flag_player_no + 2;
				}
			}
		}
		
		PlayerPrefs.SetInt("flag_player_no",flag_player_no);
		gui_Flag.texture = tex_Flag[flag_player_no];
	}
	
	
	/// <summary>
	/// Going down, player 2 and opponent 1 gives 0, while player 1 and opponent 0 stays at 1.
	/// </summary>
	void back_player(){
		if(flag_player_no > 0)
		{
			if(flag_player_no-1 != flag_oplayer_no){
				flag_player_no = flag_player_no - 1;
			}else{
				if(flag_player_no-1 != 0){
					flag_player_no = flag_player_no - 2;
				}
			}
		}
	
		PlayerPrefs.SetInt("flag_player_no",flag_player_no);
		gui_Flag.texture = tex_Flag[flag_player_no];
	}
	
	
	/// <summary>
	/// Same stepping as next_player with the roles of the two indices swapped.
	/// </summary>
	void next_opponent(){
		
		if(flag_oplayer_no < tex_Flag.Length - 1)
		{
			if(flag_oplayer_no+1 != flag_player_no){
				flag_oplayer_no = flag_oplayer_no + 1;
			}else{
				if(flag_oplayer_no+1 != tex_Flag.Length - 1){
					flag_oplayer_no = flag_oplayer_no + 2;
				}
			}
		}
	
		PlayerPrefs.SetInt("flag_oplayer_no",flag_oplayer_no);
		gui_Flag.texture = tex_Flag[flag_oplayer_no];
	}
	
	/// <summary>
	/// Same stepping as back_player with the roles of the two indices swapped.
	/// </summary>
	void back_opponent(){
		if(flag_oplayer_no > 0)
		{
			if(flag_oplayer_no-1 != flag_player_no){
				flag_oplayer_no = flag_oplayer_no - 1;
			}else{
				if(flag_oplayer_no-1 != 0){
					flag_oplayer_no = flag_oplayer_no - 2;
				}
			}
		}
	
		PlayerPrefs.SetInt("flag_oplayer_no",flag_oplayer_no);
		gui_Flag.texture = tex_Flag[flag_oplayer_no];
		
	}
	
	void ActionUp(){
		switch(btn){
			case Arrow_.next_player:
			// The guards match the end bounds of the step methods, so a click at either end starts
			// no animation.
			if(atn_player == atn_playermation.ddefault && flag_player_no < tex_Flag.Length - 1)
				{
					atn_player = atn_playermation.player_out;
					cylnder_player.transform.eulerAngles = new Vector3(cylnder_player.transform.eulerAngles.x,90f,cylnder_player.transform.eulerAngles.z);
					cylnder_player.GetComponent<Animation>().Play("out_player");
					model_player.GetComponent<Animation>().Play("running");
					next_player();
				}
			break;
			
			case Arrow_.back_player:
				if(atn_player == atn_playermation.ddefault && flag_player_no > 0 )
				{
					atn_player = atn_playermation.player_out;
					cylnder_player.transform.eulerAngles = new Vector3(cylnder_player.transform.eulerAngles.x,90f,cylnder_player.transform.eulerAngles.z);
					cylnder_player.GetComponent<Animation>().Play("out_player");
					model_player.GetComponent<Animation>().Play("running");
					back_player();
				}
			break;
			
			case Arrow_.next_oplayer:
				if(atn_oplayer == atn_oplayermation.oddefault && flag_oplayer_no < tex_Flag.Length - 1)
				{
					atn_oplayer = atn_oplayermation.oplayer_out;
					cylnder_oplayer.transform.eulerAngles = new Vector3(cylnder_oplayer.transform.eulerAngles.x,270f,cylnder_oplayer.transform.eulerAngles.z);
					cylnder_oplayer.GetComponent<Animation>().Play("out_opponent");
					model_oplayer.GetComponent<Animation>().Play("running");
					next_opponent();
				}
			break;
			
			case Arrow_.back_oplayer:
				if(atn_oplayer == atn_oplayermation.oddefault && flag_oplayer_no > 0 )
				{
					atn_oplayer = atn_oplayermation.oplayer_out;
					cylnder_oplayer.transform.eulerAngles = new Vector3(cylnder_oplayer.transform.eulerAngles.x,270f,cylnder_oplayer.transform.eulerAngles.z);
					cylnder_oplayer.GetComponent<Animation>().Play("out_opponent");
					model_oplayer.GetComponent<Animation>().Play("running");
					back_opponent();
				}
			break;
			
			default:
			break;
		}
	}
	
	/// <summary>
	/// Only Android counts as mobile, and every other platform uses the mouse callbacks.
	/// </summary>
	bool IsMobile()
	{
        	if(Application.platform == RuntimePlatform.Android)
        	{
           		return true;
        	}
        	return false;
	}
	
}
