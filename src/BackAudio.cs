/*
 * Each frame, plays the attached AudioSource while the "SoundOnOff" preference is 0 and stops it
 * when it is 1. Other values leave it unchanged.
 */
using UnityEngine;

public class BackAudio : MonoBehaviour {

	AudioSource au ;
	static int DestroyBackground ;
	void Start () {
		au  = GetComponent<AudioSource>() ;
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			au.playOnAwake = true ;

			if (au.isPlaying == false) {
				
				au.Play();
			}
		}
		
		else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {

			au.playOnAwake = false ;
			au.Stop();
		}
	}
}
