/*
 * Handles exit-dialog clicks: the control named yes quits the application and no hides the panel.
 */
using UnityEngine;

public class ExitPanelEvents : MonoBehaviour {

	public dfPanel thisPanel;
	 public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(control.name == "yes"){
		
			Application.Quit();
		}
		
			if(control.name == "no"){
				
				thisPanel.IsVisible = false;
			}
	}
}
