/*
 * On start, spawns the selected animal's prefab from Resources at this spawner's position, unless
 * enough enemy-tagged objects already exist for the level's count.
 */
using UnityEngine;

public class LoadAnimal : MonoBehaviour {
	
	GameObject animal ;
	// Use this for initialization
	void Start () {
		Debug.Log ("Enemy to create ");
		if(GameObject.FindGameObjectsWithTag("enemy").Length < GameManager.enemies){
			
			animal = Resources.Load(GameManager.Enemy_to_load) as GameObject;
			Instantiate(animal,this.gameObject.transform.position,Quaternion.identity);
			Debug.Log ("Enemy Created "+GameManager.enemies);
		}
	}

}
