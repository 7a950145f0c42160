/*
 * Closes this panel on a click or on Escape, first telling the abtn_hellp object to run reset so
 * the menu's press lock is cleared.
 */
using UnityEngine;

public class Hellp : MonoBehaviour {

	#region Other Methode
	
	void OnMouseUp()
	{
		GameObject.Find("abtn_hellp").SendMessage("reset");
		gameObject.active=false;
	}
	void Update()
	{

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject.Find("abtn_hellp").SendMessage("reset");
			gameObject.active=false;
		}

	}


	#endregion
	
}
