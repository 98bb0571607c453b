/*
 * Makes a dropper that can be dragged by touch. While it is held, it spawns a copy of Prefaab at
 * its first child's position, at most once every 1.5 seconds.
 */
using UnityEngine;

public class DropperFunctionality : MonoBehaviour {
	private Vector2 offSet;
	private bool detected = false;
	private Vector3 initialPosition;
	public LayerMask layerToDetect;
	public GameObject Prefaab;
	
	private bool allowed = true;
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
				transform.position = new Vector3(Utility.getPositionVector2().x + offSet.x, Utility.getPositionVector2().y + offSet.y,0);
				// allowed gates spawning: it is cleared at each drop and set back by wait 1.5
				// seconds later, so a long drag yields one drop per 1.5 s.
				if(allowed == true) {
					GameObject Drop = Instantiate(Prefaab, new Vector3(0,0,0), Quaternion.identity) as GameObject;
					// The drop is moved to the tip child, so the origin passed to Instantiate does
					// not matter.
					Drop.transform.position = gameObject.transform.GetChild(0).gameObject.transform.position;
					allowed = false;
					Invoke("wait",1.5f);
				}
			}

			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
			{
				detected = false;
			}
		}
	}
	
	void wait () {
		allowed = true;
	}
}
