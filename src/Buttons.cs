using UnityEngine;


/// <summary>
/// Highlights a GUITexture button while touched or hovered; it has no click action of its own.
/// </summary>
public class Buttons : MonoBehaviour
{
	
	public Texture2D normal_texture;	
	public Texture2D selectr_texture;
	public AudioClip btn_sound;
	#region unityApi

	// Update is called once per frame
	void Update ()
    {
		if(Input.touchCount>0)
		{
			if (Input.touchCount > 0) { //if there is any touch
				for (int i = 0; i < Input.touchCount; i++) { //if there are more than one touch
					Touch t = Input.GetTouch(i); //fetch the touch
					// A touch that begins on the button highlights it, but any touch ending
					// anywhere restores the normal texture.
					if (t.phase == TouchPhase.Began) 
					{
						if(GetComponent<GUITexture>().HitTest(t.position))
						{
							GetComponent<GUITexture>().texture=selectr_texture;
						}
					}
					if (t.phase == TouchPhase.Ended) {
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
		// Hover only applies off Android, since touch input is handled in Update there.
		if(!IsMobile())
		{
			GetComponent<GUITexture>().texture=selectr_texture;
			Debug.Log("ddd");
		}
	}
	
	void OnMouseExit()
	{
		if(!IsMobile())
		{
			GetComponent<GUITexture>().texture=normal_texture;
		}
	}

	
	bool IsMobile()
	{
		return Application.platform==RuntimePlatform.Android;
	}
	
	#endregion
	
}
