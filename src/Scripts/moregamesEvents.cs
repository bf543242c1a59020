/*
 * Opens a store page in the browser when the control named moregames is clicked.
 */
using UnityEngine;

public class moregamesEvents : MonoBehaviour {
public	string gameLink ;
public dfPanel MoreGamesPanel;

		    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(control.name == "moregames"){


			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}

}



}
