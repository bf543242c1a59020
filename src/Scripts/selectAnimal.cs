/*
 * Runs the animal picker on the selection screen. LoadAnimal replaces this object's children with
 * the chosen prefab, plays its sound when sound is on and enables level buttons up to the animal's
 * saved unlock level. On start, if an animal was already chosen, it steps the selection carousel
 * right until that animal is shown and opens the level panel.
 */
using UnityEngine;

public class selectAnimal : MonoBehaviour {
	public GameObject[] Animals;
	public string object_name;
	public dfButton level1;
	public dfButton level2;
	public dfButton level3;
	public dfButton level4;
	public dfButton level5;
	public dfPanel selectionButtonPanel;
	static GameManager.animals CurrentAnimal;
	public dfPanel levelPanel;
	public AudioSource AnimalSound; 
	public AudioClip Bear;
	public AudioClip hippo; 
	public AudioClip zebra;



	void Start () {

		HZInterstitialAd.show ("default");
		Time.timeScale = 1;

			if (GameManager.Enemy_to_load!= null) {
					Time.timeScale =1;
					for(int i=0; i<Animals.Length; i++){
				
						if(Animals[i].name.Equals(GameManager.Enemy_to_load)){
							break;
						}else {
						 // Each step right also reloads the animal shown, so the loop ends with
						 // the previously chosen one displayed.
						 selectionButtonPanel.GetComponent<selection>().goRight();
									}
					}
			levelPanel.IsVisible = true;

		}
	
	}
	
    public void LoadAnimal(int ID){

		if(gameObject.transform.childCount>0)
		{
			// Destroy takes effect at the end of the frame, so childCount stays fixed during the
			// loop and every child is removed.
			for(int i=0;i<gameObject.transform.childCount;i++)
			{
				Destroy(gameObject.transform.GetChild(i).gameObject);
			}
		}


        GameObject animal = Instantiate(Animals[ID],gameObject.transform.position,Quaternion.identity) as GameObject;
		animal.transform.parent = gameObject.transform;
		object_name = Animals[ID].name;
		CurrentAnimal = GameManager.GameEnemies.Find(obj => obj.AnimalName == object_name);

		playsound(CurrentAnimal.AnimalName);

		// Example: AnimalLevel 3 enables buttons 1 to 3 and disables 4 and 5; values outside 1 to
		// 5 leave the buttons unchanged.
		switch(CurrentAnimal.AnimalLevel){
			
		case(1):
			level1.IsEnabled = true;
				level2.IsEnabled =false;
				level3.IsEnabled =false;
				level4.IsEnabled =false;
				level5.IsEnabled =false;
						break;
		case(2):
			level1.IsEnabled = true;
				level2.IsEnabled =true;
				level3.IsEnabled =false;
				level4.IsEnabled =false;
				level5.IsEnabled =false;
						break;
					case(3):
			level1.IsEnabled = true;
				level2.IsEnabled =true;
				level3.IsEnabled =true;
				level4.IsEnabled =false;
				level5.IsEnabled =false;

						break;
					case(4):
			level1.IsEnabled = true;
				level2.IsEnabled =true;
				level3.IsEnabled =true;
				level4.IsEnabled =true;
				level5.IsEnabled =false;
						break;
					case(5):
			level1.IsEnabled = true;
				level2.IsEnabled =true;
				level3.IsEnabled =true;
				level4.IsEnabled =true;
				level5.IsEnabled =true;
						break;
						}
  
 	}



	void playsound(string animalname){

		if (GameManager.sound > 0){

			if(animalname == "ZEBRA"){
				AnimalSound.clip = zebra;
			}else if(animalname == "HIPPOPOTAMUS"){
				AnimalSound.clip = hippo;
			} else if (animalname == "BEAR"){
				AnimalSound.clip = Bear;
			}
			AnimalSound.Play ();
		}
		




	}


}
