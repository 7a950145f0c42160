/*
 * Fills the end-of-match screen. Start sets both flag textures from the saved team indices. winner
 * compares the saved scores to set the result text and the static is_player_winer. manage_window
 * then chooses the buttons of the game-over window and advances or resets the tournament progress.
 * manage_window only reads is_player_winer, so winner must run first to reflect the current
 * scores.
 */
using UnityEngine;

public class NextHalf : MonoBehaviour {

	public GUITexture flag_player;
	public GUITexture flag_opponent;
	public Texture2D[] flag_texture;
	public string[] name_flag;
	public GUIText text_status;
	public GameObject gameover_window;
	public GameObject next_btn;
	public GameObject replay_btn;

	public static bool is_player_winer=true;
	// Use this for initialization
	public void Start ()
	{

		flag_player.texture=flag_texture[PlayerPrefs.GetInt("flag_player_no")];
		flag_opponent.texture=flag_texture[PlayerPrefs.GetInt("flag_oplayer_no")];
	}

	public void winner()
	{
		if(PlayerPrefs.GetInt("score_player")>PlayerPrefs.GetInt("score_opponent"))
		{
			text_status.text=name_flag[PlayerPrefs.GetInt("flag_player_no")]+"  Is Winer";
			is_player_winer=true;
		}
		else if(PlayerPrefs.GetInt("score_player")<PlayerPrefs.GetInt("score_opponent"))
		{
			text_status.text=name_flag[PlayerPrefs.GetInt("flag_oplayer_no")]+"  Is Winer";
			is_player_winer=false;
		}
		else
		{
			// A draw is stored as a loss for manage_window.
			text_status.text="WithDraw !";
			is_player_winer=false;
		}
	}


	public void manage_window()
	{

		if(PlayerPrefs.GetInt("is_Quickmatch")==1)
		{
			gameover_window.active=true;
			replay_btn.active=true;
			next_btn.active=false;
		}
		else if(is_player_winer)
		{
			// Worked through: a win at status 2 shows Next and saves 3, and a further win at 3
			// shows Replay, saves 0 and clears is_tounament_team_set. A loss shows Next only at
			// status 0 or below, so a loss at status 1 or higher ends the run the same way.
			if(PlayerPrefs.GetInt("tounament_status")<=2)
			{
			gameover_window.active=true;
			replay_btn.active=false;
			next_btn.active=true;
			PlayerPrefs.SetInt("tounament_status",PlayerPrefs.GetInt("tounament_status")+1);
			}
			else
			{
				gameover_window.active=true;
				replay_btn.active=true;
				next_btn.active=false;
				PlayerPrefs.SetInt("tounament_status",0);
				PlayerPrefs.SetInt("is_tounament_team_set",0);
			}

		}
		else
		{
			if(PlayerPrefs.GetInt("tounament_status")<=0)
			{
			gameover_window.active=true;
			replay_btn.active=false;
			next_btn.active=true;
				PlayerPrefs.SetInt("tounament_status",PlayerPrefs.GetInt("tounament_status")+1);
			}
			else
			{
				gameover_window.active=true;
				replay_btn.active=true;
				next_btn.active=false;
				PlayerPrefs.SetInt("tounament_status",0);
				PlayerPrefs.SetInt("is_tounament_team_set",0);
			}
				
		}
	}
}
