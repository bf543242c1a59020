/*
 * On click, shows the loading panel and loads scene 1 synchronously.
 */
using UnityEngine;

public class playEvents : MonoBehaviour {
	public dfPanel LoadingPanel;


			    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		LoadingPanel.IsVisible =true;
		Application.LoadLevel(1);
	}
}
