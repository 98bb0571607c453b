/*
 * Counts drops that hit a DogEar-tagged object and destroys them, firing TreatEar from the fourth
 * drop on; 1.5 seconds later it turns off its collider and switches the dropper and bandage
 * animations. A DropDeactive-tagged object only destroys drops.
 */
using UnityEngine;

public class DogMedicalOnTrigger : MonoBehaviour {
	private int i = 0;
	public GameObject Dropper;
	public GameObject Bandage;
	private bool isAllowed = false;

	void Start () {
		
	}

	void Update () {
	
	}
	
	void OnTriggerEnter2D ( Collider2D other ) {
		if(this.gameObject.tag == "DogEar" && other.gameObject.tag == "Drop") {
			Destroy(other.gameObject);
			i++;
			if(i >= 4) {
				gameObject.GetComponent<Animator>().SetTrigger("TreatEar");
			}
		}
		
		if(this.gameObject.tag == "DropDeactive" && other.gameObject.tag == "Drop") {
			Destroy(other.gameObject);
		}
		
		if(i >= 4){
			Invoke("DeactivateDropper",1.5f);
		}
	}
	
	void DeactivateDropper () {
		collider2D.enabled = false;
		Dropper.GetComponent<Animator>().SetTrigger("DeactivateDropper");
		Bandage.GetComponent<Animator>().SetTrigger("ActiveOnScreen");
	}
}
