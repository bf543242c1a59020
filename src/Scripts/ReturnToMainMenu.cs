/*
 * While Escape is held, scenes 1 to 3 return to scene 0, and scene 0 shows the exit panel instead.
 */
using UnityEngine;

public class ReturnToMainMenu : MonoBehaviour {

	public dfPanel ExitPanel;
	// Update is called once per frame
	void Update () {

		if (Input.GetKey (KeyCode.Escape)) {
		
			if(Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 ){
				Application.LoadLevel(0);

			}
			
			if(Application.loadedLevel == 0 ){

				ExitPanel.IsVisible =true;


			}
				}

	}
}
