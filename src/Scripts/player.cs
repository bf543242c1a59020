/*
 * Drives the gun view: R plays the reload clip, right click toggles the scope, and after a fire or
 * reload clip a one-second coroutine switches back to the idle clip. Zooming shows the scope mesh,
 * narrows the field of view to 11 and moves the camera to local z equal to zoom; unzooming
 * restores 60 and z 0.
 */
using UnityEngine;
using System.Collections;

public class player : MonoBehaviour {
	public AnimationClip Fire ;
	public AnimationClip Reload;
	public AnimationClip Idle;
	public GameObject Zoomin;
	public float zoom = 4 ;
	public bool isZoomed = false;
	public Camera playerCamera;
	public Animation GunAnimations;
	public int number_of_enenmy;
	dfLabel PreyLabel;


	void Start () {
		// Shows the starting prey count from GameManager on the Score-tagged label.
		PreyLabel = GameObject.FindGameObjectWithTag("Score").GetComponent<dfLabel>();
		PreyLabel.Text ="Prey left : "+ GameManager.enemies;

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.R)){
			GunReload();
		}
		
		if(Input.GetMouseButtonDown(1))
		{
			sniperZoomin();
		}
		
	}
	
	
	public void GunShoot(){
		GunAnimations.clip = Fire;
		GunAnimations.Play();
		StartCoroutine(setDefaultPosition());
		
	}
	
	public void GunReload(){
		GunAnimations.clip = Reload;
		GunAnimations.Play();
		StartCoroutine(setDefaultPosition());
		
	}
	
	
	
	
	public void IdleState(){
		GunAnimations.clip = Idle;
		GunAnimations.Play();
		
	}
	
	
	IEnumerator setDefaultPosition(){
		
		yield return new WaitForSeconds(1);
		IdleState();
	}
	
	public void sniperZoomin(){
		if(!isZoomed){
			
			Zoomin.GetComponent<MeshRenderer>().enabled=true;
			isZoomed = true;
			playerCamera.fieldOfView = 11;
			playerCamera.transform.localPosition = new Vector3(playerCamera.transform.localPosition.x,playerCamera.transform.localPosition.y,zoom);
			
		}
		else if(isZoomed){
			Zoomin.GetComponent<MeshRenderer>().enabled=false;
			isZoomed = false;
			playerCamera.fieldOfView = 60;
			playerCamera.transform.localPosition = new Vector3(playerCamera.transform.localPosition.x,playerCamera.transform.localPosition.y,0);
			
		}
	}
	
	/// <summary>
	/// Forces zoom on by clearing the flag before toggling; sniperZoomedout does the reverse.
	/// </summary>
	public void sniperZoomed(){
		isZoomed = false;
		sniperZoomin();
	}
	
	public void sniperZoomedout(){
		isZoomed = true;
		sniperZoomin();
	}
	
	
}
