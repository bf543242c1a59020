/*
 * Keeps game state in static fields that outlive scene loads and saves it to PlayerPrefs under the
 * keys Level, Score, Sound and Music. Start-up seeds the animals, writes defaults on first run and
 * reads saved values back; the level buttons set animal, timer and enemy count; each kill goes
 * through Set_Score, which at zero enemies raises the animal's unlock and saves the list as text.
 */
using UnityEngine;
using System.Collections.Generic;

 public class GameManager  {
	/// <summary>
	/// One huntable animal and the highest level unlocked for it, 1 to maxLevels.
	/// </summary>
	public class animals{
		public string AnimalName;
		public int AnimalLevel;
		
	}

	private static int score;
	public static int enemies;
	 public static int timmer;
	 public static int sound;
	 public static int Music;
	public static string  Enemy_to_load;
	public static string Player_level;
	public static int CurrentLevel=0;
	static int maxLevels=5;
	private static dfLabel ScoreText;
	private static dfLabel TimmerText;
	/// <summary>
	/// Looked up by AnimalName; Get_Player_Data writes saved levels onto these entries, so seed it
	/// first.
	/// </summary>
	public static List<animals> GameEnemies = new List<animals>();
	public static int Sub_Player_level =1;

	public static void set_all_Animals(){

		// The statics outlive scenes, so a repeat call finds the three entries and adds no
		// duplicates.
		if (GameEnemies.Count > 2) {
			return;
		}


		animals animal = new animals ();
		animal.AnimalName = "ZEBRA";
		animal.AnimalLevel = 1;
		GameEnemies.Add (animal);

		animal = new animals ();
		animal.AnimalName = "HIPPOPOTAMUS";
		animal.AnimalLevel = 1;
		GameEnemies.Add (animal);

		animal = new animals ();
		animal.AnimalName = "BEAR";
		animal.AnimalLevel = 1;
		GameEnemies.Add (animal);


	}



	public static void Set_Player_Data(){

		// An existing Level key means defaults were already written, so nothing else is touched.
		if (PlayerPrefs.HasKey ("Level")) {
						return;
				}


		if (!PlayerPrefs.HasKey ("Level")) {
						PlayerPrefs.SetString ("Level", string.Empty);
				}

		if (!PlayerPrefs.HasKey ("Score")) {
						PlayerPrefs.SetInt ("Score", 0);
				} else {
			PlayerPrefs.SetInt ("Score", score);

				}
		if (!PlayerPrefs.HasKey ("Sound")) {
						PlayerPrefs.SetInt ("Sound", 1);
				}

		if (!PlayerPrefs.HasKey ("Music")) {
			PlayerPrefs.SetInt ("Music", 1);
				}


	}

	public static void set_Sound(){

		PlayerPrefs.SetInt ("Music",Music);
		PlayerPrefs.SetInt ("Sound",sound);

	}


	/// <summary>
	/// Each animal becomes NAME,level plus a bar: ZEBRA at 2 with the others at 1 gives
	/// ZEBRA,2|HIPPOPOTAMUS,1|BEAR,1|.
	/// </summary>
	private static void set_levels_data(){



		string levels = string.Empty;
		
		foreach (animals a in GameEnemies) {
			levels += a.AnimalName + "," + a.AnimalLevel + "|";
		}



		PlayerPrefs.SetString("Level",levels);
	}

	public static void Get_Player_Data(){

		string []parts;

		if (PlayerPrefs.HasKey ("Level")) {
					Player_level = PlayerPrefs.GetString ("Level");
				}
		
		if (PlayerPrefs.HasKey ("Score")) {
			score = PlayerPrefs.GetInt ("Score");
				}

		if (PlayerPrefs.HasKey ("Sound")) {
						sound = PlayerPrefs.GetInt ("Sound");
				}

		if (PlayerPrefs.HasKey ("Music")) {
						Music = PlayerPrefs.GetInt ("Music");
				}


		Debug.Log (PlayerPrefs.GetString("Level"));

		// The trailing bar leaves a last empty entry, which is skipped; other entries split at the
		// comma into name and level.
		string[] entries = Player_level.Split ('|');

		foreach (string a in entries) {

				if (a == string.Empty) {
					}
					else{
						parts = a.Split(',');
					
					GameEnemies.Find(obj => obj.AnimalName == parts[0]).AnimalLevel = int.Parse(parts[1]);
					Debug.Log(parts[0] + ":" +parts[1]);
				}

				}

	}

	

	public static int Player_Score {
		get{ return score; }
		set{ score= value; }
	}
	
	public static void SetEnemy(int enemy){
		enemies = enemy;
	}

	/// <summary>
	/// Unlocks only when the cleared level is the highest unlocked and below five: clearing level 2
	/// at AnimalLevel 2 gives 3; replaying level 1 changes nothing.
	/// </summary>
	public static void Update_CurrentAnimal_Level(){
		animals a = GameEnemies.Find (obj => obj.AnimalName == Enemy_to_load);
		if(a.AnimalLevel < maxLevels)
		if (CurrentLevel == a.AnimalLevel) {
						a.AnimalLevel ++;
				}

	}

	public static void Save_Score(){
		
		if (enemies <= 0) {

			Update_CurrentAnimal_Level();
			set_levels_data();
			Debug.Log("Score Saved");
			
			return;
		}
		
		
		
	}
	
	public static void setTimmer(int time){
		timmer = time;
	}
	
	public static bool CountDown(){
		if (timmer <= 0) {
						return false;
				} else {
						TimmerText.Text = "Time : "+timmer;
						return true;
				
				}
		
		
	}
	public static  void CurrentObject(string  obj){
		Enemy_to_load = obj;
		Debug.Log("Enemy is :"+Enemy_to_load);
	}
	
	/// <summary>
	/// Called per kill: 1 enemy becomes 0, the label reads Prey left : 0, and Save_Score records
	/// the unlock.
	/// </summary>
	public static void Set_Score(){

		enemies -- ;
		Player_Score++;
		ScoreText = GameObject.FindGameObjectWithTag("Score").GetComponent<dfLabel>();
		
		if(enemies >= 0){
			ScoreText.Text ="Prey left : "+ enemies;
		}
		Debug.Log ("Enemies : "+enemies);
		Save_Score();


	}
	
	public static void GameOver(){

		HZInterstitialAd.show ("default");
		ScoreText= GameObject.FindGameObjectWithTag("Score").GetComponent<dfLabel>();
		
		ScoreText.Text ="You Lose !";
		
	}
	
	
	
}
