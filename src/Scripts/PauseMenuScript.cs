/*
 * Handles pause-menu clicks by control name: pausing shows an ad and the menu, freezes time and
 * hides the other buttons; Resume reverses that; MainMenu and Restart load scenes and restore
 * normal time.
 */
using UnityEngine;

public class PauseMenuScript : MonoBehaviour {

	public dfPanel PauseMenu;
	public dfButton[] otehrButtons;

	 public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(control.name == "PauseButton"){


			HZInterstitialAd.show("default");

			PauseMenu.IsVisible =true;

			PauseMenu.GetComponent<dfTweenFloat>().Play ();
			PauseMenu.IsInteractive =true;
			// A timeScale of 0 stops scaled-time updates until Resume, MainMenu or Restart sets it
			// back to 1.
			Time.timeScale =0;

			foreach(dfButton D in otehrButtons){

				D.IsVisible =false;

			}
		}

		if(control.name == "Resume"){
			PauseMenu.IsVisible =false;
			PauseMenu.IsInteractive =false;
			Time.timeScale =1;
			foreach(dfButton D in otehrButtons){
				
				D.IsVisible =true;
			}
		}

		if(control.name == "MainMenu"){
			Application.LoadLevel(0);
			Time.timeScale =1;
				}

		if(control.name == "Restart"){

			HZInterstitialAd.show("default");
			Application.LoadLevel(Application.loadedLevel);
			Time.timeScale =1;


		}
	}
}
