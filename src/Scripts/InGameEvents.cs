/*
 * Routes on-screen button clicks by control name: Fire calls Shoot and Zoom calls Zoom on the
 * player's GunHanddle component.
 */
using UnityEngine;

public class InGameEvents : MonoBehaviour {
	public  GameObject Player;
	 public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(control.name == "Fire"){
			Player.GetComponent<GunHanddle>().Shoot();
		}
		if(control.name == "Zoom"){	
			Player.GetComponent<GunHanddle>().Zoom();
		}
	}
	
	
}
