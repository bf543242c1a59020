/*
 * Toggles music between 1 and 0 on each click, saving the new value.
 */
using UnityEngine;

public class musicEvents : MonoBehaviour {


			    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(SoundManager.Music>0){
			SoundManager.Music=0;}
		
		else
			SoundManager.Music=1;

}

}
