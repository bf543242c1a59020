using UnityEngine;

public class MusicAudio : MonoBehaviour {
	public AudioSource audioClip;
	

	// Update is called once per frame
	void Update () {
		if(SoundManager.set_music ==0 ){
			
			audioClip.volume =0;
			
		}
		
		
		if(SoundManager.set_music >0){
			
			audioClip.volume =1;
		}
	}
}
