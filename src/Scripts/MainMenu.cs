/*
 * Starts an asynchronous load of scene 1 at start and switches to it immediately on any left
 * click.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Application.LoadLevelAsync (1);
	}

	IEnumerator Load(){

		yield return 0;

		Application.LoadLevelAsync (1);

		yield return 1;

	Debug.Log("Loading complete");
	}

	void  Update(){

		if(Input.GetMouseButtonDown(0)){
			Application.LoadLevel(1);

				}


	}



}
