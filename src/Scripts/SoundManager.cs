using UnityEngine;

public class SoundManager  {
	

	static int sound;
	static int music;
	
	public static int set_sound {
		get{ return GameManager.sound; }
		set{ sound= value; GameManager.sound = value; GameManager.set_Sound() ;}
	}
	
	public static int set_music {
		get{ return GameManager.Music; }
		set{ music= value; GameManager.Music = value;GameManager.set_Sound();}
	}
	

}
