using UnityEngine;

public class musicEvents : MonoBehaviour {


			    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(SoundManager.set_music>0){
			SoundManager.set_music=0;}
		
		else
			SoundManager.set_music=1;

}

}
