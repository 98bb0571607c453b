/*
 * Plays Pop on each click, and once the shared happy-animation count reaches ten, fires the pet's
 * TreatmentDone trigger a single time.
 */
using UnityEngine;

public class BearMedical : MonoBehaviour {
	public GameObject pet;
	private bool check = true;

	void Start () {
		// The count is static: each treatment starts it again.
		AppController.BearMedicalHappyAnimation = 0;
	
	}

	void Update () {
		if(Utility.isClicked_2D(collider2D)) {
			gameObject.GetComponent<Animator>().SetTrigger("Pop");	
	}
	
	// The count stays at ten after it gets there, so check keeps the trigger from firing again on
	// later frames.
	if(check == true && AppController.BearMedicalHappyAnimation == 10) {
			pet.GetComponent<Animator>().SetTrigger("TreatmentDone");	
			check = false;
		}
	}
	
	void PlayHappyAnimation () {
		AppController.BearMedicalHappyAnimation++;
	}
}
