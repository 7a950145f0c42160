/*
 * Shows a team flag: either the player's saved choice, or for the opponent the team stored under
 * group_t_ plus the current tournament status. That opponent team is also saved as
 * flag_oplayer_no.
 */
using UnityEngine;

public class TournamentFlags : MonoBehaviour {
	public Texture2D[] Flag;
	private int teamno;
	private int group_set;
	
	public bool is_player_team = true;

	// Use this for initialization
	void Start ()
	{
		if(is_player_team)
		{
			teamno =PlayerPrefs.GetInt("flag_player_no");
			Debug.Log("p = " + teamno);

		}
		else
		{
			group_set = PlayerPrefs.GetInt("tounament_status");
			teamno = PlayerPrefs.GetInt("group_t_"+group_set);
			Debug.Log("s = " + group_set);
			PlayerPrefs.SetInt("flag_oplayer_no", teamno);
			Debug.Log("t = " + teamno);
		}
		
		GetComponent<GUITexture>().texture = Flag[teamno];
	}
	
}
