/*
 * Lets a capsule be dragged by touch. When a Capsule-tagged one stays over a Mouth, it stops,
 * plays the mouth root's Eat trigger, adds one to MedEatingDone.MedCount and hides itself.
 */
using UnityEngine;

public class MedEating : MonoBehaviour {
	
	private Vector2 offSet;
	private bool detected = false;
	public static int Count = 1; 
	private GameObject mouth;
	private bool EatAllow = true;
	
	void Awake () {
		
	}
	
	void Update () {

if(Utility.isTouched()){
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))	{
				offSet = new Vector2(-Utility.getPositionVector2().x +transform.position.x, -Utility.getPositionVector2().y +transform.position.y);	
    			detected = true;
			}
			
			if(detected){
				transform.position = new Vector3(Utility.getPositionVector2().x + offSet.x, Utility.getPositionVector2().y + offSet.y,0);
			}
			
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
			{
				detected = false;
			}
		}
	}
	
	void OnTriggerStay2D (Collider2D other) {
		
		if(other.gameObject.tag == "Mouth" && this.gameObject.tag == "Capsule") {
			
			rigidbody2D.velocity = new Vector3(0,0,0);
			detected = false;
			mouth = other.gameObject;
				mouth.transform.root.gameObject.GetComponent<Animator>().SetTrigger("Eat");
				// MedEatingDone reacts when the count reaches three, so three capsules finish the
				// medicine.
				MedEatingDone.MedCount++;
				
			// Hiding at once keeps the capsule from being counted again on the next physics step.
			this.gameObject.SetActive(false);
			
		}
	}
	
}
