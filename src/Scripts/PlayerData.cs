/*
 * Runs the in-level HUD and end-of-round flow on the player object. A self-restarting coroutine
 * lowers the countdown once per second while Update mirrors it to the label and watches for two
 * endings: time running out, which counts as a loss, and the enemy count reaching zero, which
 * counts as success. Touching an enemy-tagged collider ends the round as a death. Each ending
 * hides the play controls, shows the endgame panel and, after a fade, freezes time and disables
 * the player; the time and target endings then load scene 1.
 */
using UnityEngine;
using System.Collections;

public class PlayerData : MonoBehaviour {

	public dfLabel Timmmer;
	public int timmer;
	public dfLabel CommentLable;
	public dfPanel FadeOutScreen;
	public dfButton ResumeButton;
	public dfButton nextLevel;
	public dfPanel ButtonsPanel;
	public dfPanel PausePanel;
	public dfButton mainMenu;
	public dfButton RestartButton;
	public dfPanel ScopePanel;
	public dfPanel AttackPanel;
	public dfTextureSprite blood;
	/// <summary>
	/// Set once the time or target ending starts, so Update does not show the panels and start an
	/// ending coroutine again every frame.
	/// </summary>
	bool GameEnded;
	public GameObject Adds;
	



	// Use this for initialization
	void Start () {
		Timmmer = GameObject.FindGameObjectWithTag ("Time").GetComponent<dfLabel> ();

		timmer = GameManager.timmer;
		Timmmer.Text = "Time : " + timmer;
		StartCoroutine (startTimmer(	));
	
	}


	/// <summary>
	/// Each run waits one second of scaled time, lowers the count and starts a fresh copy of
	/// itself, so the count keeps falling, past zero too, and pauses while timeScale is 0.
	/// </summary>
	IEnumerator startTimmer(){

		yield return new WaitForSeconds(1);
		timmer -- ;

		StartCoroutine (startTimmer());

	}
	
	// Update is called once per frame
	void Update () {

		// Negative counts are not displayed, so the label stays at Time : 0.
		if (timmer >= 0) {
						Timmmer.Text = "Time : " + timmer;
				}

		if (timmer <= 0 && (!GameEnded)) {

			ButtonsPanel.IsVisible =false;
			PausePanel.IsVisible =false;
			ScopePanel.IsVisible=false;
			mainMenu.IsVisible =false;
			RestartButton.IsVisible=false;

			if(Input.touchCount ==0)
			{
				Screen.lockCursor =false;
				
			}



			GameObject.FindGameObjectWithTag("endgame").GetComponent<dfPanel>().IsVisible =true;
			ResumeButton.IsVisible =false;
			

			GameManager.GameOver();
			
			StartCoroutine(WaitOnEnding("TIME ENDED"));
			GameEnded =true;
			
		
		}





		if (GameManager.enemies <= 0 && !GameEnded) {

			ButtonsPanel.IsVisible =false;
			PausePanel.IsVisible =false;
			ScopePanel.IsVisible=false;
			mainMenu.IsVisible =false;
			RestartButton.IsVisible=false;


			if(Input.touchCount ==0)
			{
				Screen.lockCursor =false;
				
			}
			
			
			GameObject.FindGameObjectWithTag("endgame").GetComponent<dfPanel>().IsVisible =true;
			ResumeButton.IsVisible =false;
			
			
			StartCoroutine(WaitOnEnding_nextLevel("TARGET ACHIEVED"));
			Debug.Log("Game Ended");
			GameEnded =true;
	
		}


	}
	
	IEnumerator WaitOnEnding(string Comment){

		
		yield return new WaitForSeconds (2);

		FadeOutScreen.GetComponent<dfTweenFloat>().Play();
		CommentLable.Text = Comment;
		yield return new WaitForSeconds (3);
		// Freezing time here also halts startTimmer, whose WaitForSeconds uses scaled time.
		Time.timeScale = 0;
		GameObject.FindGameObjectWithTag("Player").SetActive(false);
		Application.LoadLevel (1);
		
		
	}

	IEnumerator WaitOnEnding_nextLevel(string Comment){
		
		
		yield return new WaitForSeconds (2);
		
		FadeOutScreen.GetComponent<dfTweenFloat>().Play();
		CommentLable.Text = Comment;
		yield return new WaitForSeconds (3);
		Time.timeScale =0;
		
		GameObject.FindGameObjectWithTag("Player").SetActive(false);
		Application.LoadLevel (1);

	}

	void OnCollisionEnter (Collision collision){
		
		Debug.Log(collision.gameObject.tag);
		if (collision.gameObject.tag == "enemy") {

			ButtonsPanel.IsVisible =false;
			PausePanel.IsVisible =false;
			ScopePanel.IsVisible=false;
			AttackPanel.IsVisible =true;

			blood.GetComponent<dfTweenFloat>().Play();

			GameObject.FindGameObjectWithTag("endgame").GetComponent<dfPanel>().IsVisible =true;
			ResumeButton.IsVisible =false;
			
		
			GameManager.GameOver();
			
			StartCoroutine(WaitOnEnding_Death("Died"));

		
		}


	}

	IEnumerator WaitOnEnding_Death(string Comment){

		FadeOutScreen.GetComponent<dfTweenFloat>().Play();
		CommentLable.Text = Comment;
		yield return new WaitForSeconds (3);
		Time.timeScale = 0;
		GameObject.FindGameObjectWithTag("Player").SetActive(false);

	}



}
