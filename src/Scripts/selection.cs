/*
 * Moves an index through selectAnimal's Animals array: goLeft and goRight step it, and dataSet
 * shows or hides the arrows for the ends and loads the animal at that index.
 */
using UnityEngine;

public class selection : MonoBehaviour {
	public	dfButton left;
	public	dfButton right;
	public	dfPanel select;
	public	bool isLocked;
	public  int AnimalID=0;
	public GameObject AnimalSelectionObject;

	void Start () {

		dataSet ();


	}
	public void goLeft(){
		
		if (AnimalID <= 0) {
			
			AnimalID = 0;
		}
		
		else AnimalID -- ;
		
		
		
		dataSet ();
		
	}
	
	public void goRight(){
		
		if (AnimalID > AnimalSelectionObject.GetComponent<selectAnimal>().Animals.Length-1 ) {
			
			AnimalID = AnimalSelectionObject.GetComponent<selectAnimal>().Animals.Length-1;
		}
		
		else AnimalID ++ ;
		
		dataSet ();
		
	}

	void dataSet(){
		
	
		if (AnimalID > 0) {
						left.IsVisible = true;
						right.IsVisible = true;
			
		}

		else if (AnimalID == 0) {
			left.IsVisible = false;
			right.IsVisible = true;
			
						
						}

		// Checked after the zero case so the last index hides the right arrow; with one animal,
		// index 0 shows only left.
		if (AnimalID == AnimalSelectionObject.GetComponent<selectAnimal>().Animals.Length - 1) {

			
			left.IsVisible = true;
			right.IsVisible = false;
			
				}
		AnimalSelectionObject.GetComponent<selectAnimal>().LoadAnimal(AnimalID);

	}



}
