/*
 * Shows the level panel when SelectButton is clicked and hides it again on goback.
 */
using UnityEngine;

public class SelectAnimalEvent : MonoBehaviour {

	public dfPanel levelPanel;


	    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		
		
		if(control.name == "SelectButton"){
			
		
			levelPanel.IsVisible = true;
				}

		if(control.name == "goback"){
			
			
			levelPanel.IsVisible = false;
		}

		}


}
