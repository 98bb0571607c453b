/*
 * Moves this object with the finger. The drag starts when touch 0 begins on its collider within
 * layerToDetect and stops when the touch ends, and the grab offset is kept throughout.
 */
using UnityEngine;

public class DragFunctionalityMedical : MonoBehaviour {
	private Vector2 offSet;
	private bool detected = false;
	private Vector3 initialPosition;
	public LayerMask layerToDetect;
	
	void Start () {
		
	}

	void Update () {
		if(Utility.isTouched()){
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(),layerToDetect))	{
				offSet = new Vector2(-Utility.getPositionVector2().x +transform.position.x, -Utility.getPositionVector2().y +transform.position.y);	
    			detected = true;
				initialPosition = this.gameObject.transform.position;
			}
			
			if(detected){
				// z is set to 0 on every frame of the drag, whatever depth the object started at.
				transform.position = new Vector3(Utility.getPositionVector2().x + offSet.x, Utility.getPositionVector2().y + offSet.y,0);
			}
			
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
			{
				detected = false;
			}
		}
	}
}
