/*
 * Lets a touch drag this object. A touch that begins on its collider, within layerToDetect, logs
 * an event and records the grab offset. The object then follows the touch until the touch ends.
 */
using UnityEngine;

public class DragFunctionality : MonoBehaviour {

	Vector2 offSet;
	bool detected;
	Vector3 initialPosition;
	public LayerMask layerToDetect;
	public int ObjectNo;

	// Use this for initialization
	void Start () {
	
	}




	// Update is called once per frame
	void Update () 
	{
		if (Utility.isTouched ()) {
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && ((collider2D == Physics2D.OverlapPoint (Utility.getPositionVector2 (), layerToDetect)))) {
				PetLog.LogPetRoomObjectsEvent (ObjectNo, "PetRoomObjects");
				// The offset keeps the grabbed point under the finger. For example, an object at
				// (2,1) touched at (1.5,1) gives an offset of (0.5,0), so a later touch at (3,2)
				// places the object at (3.5,2).
				offSet = new Vector2 (transform.position.x - Utility.getPositionVector2 ().x, transform.position.y - Utility.getPositionVector2 ().y);
				detected = true;
				initialPosition = gameObject.transform.position;
			}

			if (detected) {
				transform.position = new Vector3 (Utility.getPositionVector2 ().x + offSet.x, Utility.getPositionVector2 ().y + offSet.y, 0);
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {
				detected = false; 
			}
		}
	}
}
