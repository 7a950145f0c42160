/*
 * Shows one team's flag and name once at start; is_player_team picks the saved player or opponent
 * index, which then indexes both Flag and name_.
 */
using UnityEngine;


public class GameFlags : MonoBehaviour {
	public bool is_player_team=true;
	public Texture2D[] Flag;

	private int teamno;
	public GUIText text_gui;
	public string[] name_;

	#region unityApi
	// Use this for initialization
	void Start ()
	{

		if(is_player_team)
		{
		teamno=PlayerPrefs.GetInt("flag_player_no");
		}
		else
		{

			teamno=PlayerPrefs.GetInt("flag_oplayer_no");
		}
		text_gui.text=name_[teamno];
		GetComponent<GUITexture>().texture=Flag[teamno];
	}
	#endregion

}
