/*
 * Shows tex[1] when the saved tournament status equals status, and tex[0] otherwise.
 */
using UnityEngine;

public class TournamentStatus : MonoBehaviour {
	public int status;
	
	public Texture2D[] tex;
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("tounament_status") == status)
			GetComponent<GUITexture>().texture = tex[1];
		else
			GetComponent<GUITexture>().texture = tex[0];
	}
}
