using UnityEngine;

public class MusicAudio : MonoBehaviour {
	public AudioSource audioClip;
	

	// Update is called once per frame
	void Update () {
		// Polled every frame, so toggling SoundManager.Music mutes or restores the music
		// immediately.
		if(SoundManager.Music ==0 ){
			
			audioClip.volume =0;
			
		}
		
		
		if(SoundManager.Music >0){
			
			audioClip.volume =1;
		}
	}
}
