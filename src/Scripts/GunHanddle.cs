/*
 * Fires the player's gun, casts a ray from its camera, and destroys and scores an enemy it hits.
 */
using UnityEngine;

public class GunHanddle : MonoBehaviour {

	public void Shoot(){
		player gun = GetComponent<player>();
		gun.GunShoot();
		RaycastHit hit;
		// Raycast reports only the nearest collider, so an enemy behind any other object is not
		// hit.
		if(Physics.Raycast(gun.playerCamera.transform.position,gun.playerCamera.transform.forward,out hit)){
			if(hit.collider.gameObject.tag == "enemy"){
				Destroy(hit.collider.gameObject);
				GameManager.Set_Score();
			}
		}
	}

	public void Zoom(){
		GetComponent<player>().sniperZoomin();
	}
}
