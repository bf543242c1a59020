/*
 * Wraps GameManager's sound and music flags: reads come from GameManager, and each write updates
 * it and saves both flags to PlayerPrefs.
 */
using UnityEngine;

public class SoundManager  {
	

	static int sound;
	static int music;
	
	public static int Sound {
		get{ return GameManager.sound; }
		set{ sound= value; GameManager.sound = value; GameManager.set_Sound() ;}
	}
	
	public static int Music {
		get{ return GameManager.Music; }
		set{ music= value; GameManager.Music = value;GameManager.set_Sound();}
	}
	

}
