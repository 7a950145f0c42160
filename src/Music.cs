/*
 * Starts or stops this object's audio source once at start, playing it only when the saved sound
 * setting equals 1.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
	void Start ()
	{
				musiconoff ();
	}
	void musiconoff ()
	{
				
				if (PlayerPrefs.GetInt("sound") == 1) 
				{
				
					GetComponent<AudioSource>().Play();
				} 
				else
				{
				
					GetComponent<AudioSource>().Stop();
				}
	}
	
}
