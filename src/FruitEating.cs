/*
 * Makes a draggable fruit or seed. When it touches a Mouth-tagged object, the mouth root plays
 * Eat, the mouth's first child is shown, and the fruit starts its own eat animation. EatCompletion
 * hides the child, reopens eating and moves Count to the next bite. EatDone hides the child and
 * adds one to the mouth's FruitCountManage count.
 */
using UnityEngine;

public class FruitEating : MonoBehaviour {
	
	private Vector2 offSet;
	private bool detected = false;
	private int Count = 1;
	private Animator MyAnim;
	private GameObject mouth;
	private bool EatAllow = true;
	
	
	void Awake () {
	
		MyAnim = GetComponent<Animator>();
	}
	
	void Update () {

		if(Utility.isTouched()){
			// There is no layer mask, so a drag starts only if this is the collider OverlapPoint
			// returns at the touch.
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
		
		// EatAllow blocks repeat bites while the fruit stays in the mouth; Count picks Eat1, Eat2
		// and so on for each bite.
		if(other.gameObject.tag == "Mouth" && this.gameObject.tag == "Fruit" && EatAllow == true) {
			mouth = other.gameObject;
			mouth.transform.root.gameObject.GetComponent<Animator>().SetTrigger("Eat");
			mouth.transform.GetChild(0).gameObject.SetActive(true);
			MyAnim.SetTrigger("Eat"+Count);
			EatAllow = false;
		}
		if(other.gameObject.tag == "Mouth" && this.gameObject.tag == "FruitSeed" && EatAllow == true) {
			
			if(rigidbody2D != null) {
            	rigidbody2D.velocity = new Vector3(0,0,0);
			}
			detected = false;
			mouth = other.gameObject;
			// A seed stops moving, ends the drag and snaps onto the mouth before it is eaten.
			transform.position = mouth.transform.position;
			mouth.transform.root.gameObject.GetComponent<Animator>().SetTrigger("Eat");
			mouth.transform.GetChild(0).gameObject.SetActive(true);
			MyAnim.SetTrigger("SeedEat");
			EatAllow = false;
		}
	}
	
	void EatCompletion () {
		EatAllow = true;
		mouth.transform.GetChild(0).gameObject.SetActive(false);
		Count++;
	}
	
	void EatDone () {
		mouth.transform.GetChild(0).gameObject.SetActive(false);
		mouth.GetComponent<FruitCountManage>().CurrentCount++;
	}
}
