/*
 * Lets the player drag a bandage by touch. When it is released overlapping Object, it fires
 * Object's Treatment1 trigger, raises a YellowBirdTreatment bandage count if Object has that
 * component, and hides itself.
 */
using UnityEngine;

public class DogmedicalBandageDrag : MonoBehaviour {
	private Vector2 offSet;
	public GameObject Object;
	private bool detected = false;
	private Vector3 initialPosition;
	public LayerMask layerToDetect;
	private float x;

	void Start () {
	
	}

	void Update () {
		if(Utility.isTouched()){
			// A drag starts only when touch 0 begins on this collider, and the collider must be on
			// layerToDetect.
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(),layerToDetect))	{
				// offSet keeps the grab point: a touch at (1,2) on a bandage at (1.5,2) stores
				// (0.5,0), so the bandage does not jump to the finger.
				offSet = new Vector2(-Utility.getPositionVector2().x +transform.position.x, -Utility.getPositionVector2().y +transform.position.y);	
    			detected = true;
				initialPosition = this.gameObject.transform.position;
			}
			
			if(detected){
				transform.position = new Vector3(Utility.getPositionVector2().x + offSet.x, Utility.getPositionVector2().y + offSet.y,0);
			}
			
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
			{
				detected = false;
				if(collider2D.bounds.Intersects(Object.collider2D.bounds)) {
					Object.GetComponent<Animator>().SetTrigger("Treatment1");
					// The yellow bird's treatment ends at its second bandage.
					YellowBirdTreatment bird = Object.GetComponent<YellowBirdTreatment>();
					if(bird) bird.BandageCount++;
					gameObject.SetActive(false);
				}
			}
		}
	}
}
