/*
 * Handles selection-screen clicks: left and right step the carousel, and each levelN button hides
 * itself, shows the loading panel, records the chosen animal, sets the round's timer, target count
 * and level in GameManager, resets the score, then loads scene 2 for BEAR or scene 3 for other
 * animals.
 */
using UnityEngine;

public class selectionEvent : MonoBehaviour {
	public GameObject MainPanel;
	public dfPanel LodingPanel;

	 public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){


		if(control.name == "left"){
	MainPanel.GetComponent<selection>().goLeft();
				}
		
		
		
		if(control.name == "right"){
			MainPanel.GetComponent<selection>().goRight();
			
		}


		if(control.name == "level1"){

						control.IsVisible= false;
						LodingPanel.IsVisible=true;

						GameManager.CurrentObject(MainPanel.GetComponent<selectAnimal>().object_name);
						// Rounds tighten with the level: 70, 60, 50, 30 and 25 seconds for 1, 2,
						// 3, 4 and 5 targets.
						GameManager.setTimmer(70);
						GameManager.SetEnemy(1);
						GameManager.Player_Score =0;
			// CurrentLevel lets Update_CurrentAnimal_Level unlock the next level only when this is
			// the highest one unlocked.
			GameManager.CurrentLevel=1;
			
						// CurrentObject has already set Enemy_to_load, so the scene choice reads
						// the animal just picked.
						if(GameManager.Enemy_to_load =="BEAR")
							Application.LoadLevel(2);
						else
							Application.LoadLevel(3);
						
				}
		

		
		if(control.name == "level2"){
			
			control.IsVisible= false;
			LodingPanel.IsVisible=true;
			
			GameManager.CurrentObject(MainPanel.GetComponent<selectAnimal>().object_name);
			GameManager.setTimmer(60);
			GameManager.SetEnemy(2);
			GameManager.Player_Score =0;
			GameManager.CurrentLevel=2;
			
			
			if(GameManager.Enemy_to_load =="BEAR")
				Application.LoadLevel(2);
			else
				Application.LoadLevel(3);
			
		}
		
		if(control.name == "level3"){
			
			control.IsVisible= false;
			LodingPanel.IsVisible=true;
			
			GameManager.CurrentObject(MainPanel.GetComponent<selectAnimal>().object_name);
			GameManager.setTimmer(50);
			GameManager.SetEnemy(3);
			GameManager.Player_Score =0;
			GameManager.CurrentLevel=3;
			
			
			if(GameManager.Enemy_to_load =="BEAR")
				Application.LoadLevel(2);
			else
				Application.LoadLevel(3);
			
		}
		
		if(control.name == "level4"){
			
			control.IsVisible= false;
			LodingPanel.IsVisible=true;
			
			GameManager.CurrentObject(MainPanel.GetComponent<selectAnimal>().object_name);
			GameManager.setTimmer(30);
			GameManager.SetEnemy(4);
			GameManager.Player_Score =0;
			GameManager.CurrentLevel=4;
			
			
			if(GameManager.Enemy_to_load =="BEAR")
				Application.LoadLevel(2);
			else
				Application.LoadLevel(3);
			
		}

		if(control.name == "level5"){
			
			control.IsVisible= false;
			LodingPanel.IsVisible=true;
			
			GameManager.CurrentObject(MainPanel.GetComponent<selectAnimal>().object_name);
			GameManager.setTimmer(25);
			GameManager.SetEnemy(5);
			GameManager.Player_Score =0;
			GameManager.CurrentLevel=5;
			
			
			if(GameManager.Enemy_to_load =="BEAR")
				Application.LoadLevel(2);
			else
				Application.LoadLevel(3);
			
		}

	}
}
