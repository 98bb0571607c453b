/*
 * While a touch that began on this object is held, hides its sprite and child 1 and shows child 0
 * at the touch point. Any release restores all three.
 */
using UnityEngine;

public class TowelTouchScript : MonoBehaviour
{

	void Start () 
	{
	
	}	
	
	void Update () 
	{		
		if(Utility.isTouched()) 
		{
		if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && Utility.isClicked_2D(this.collider2D))
		{
			Debug.Log("Hey O");
			this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			
			Vector2 touchpos = Utility.getPositionVector2();
			
			this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			// Child 0 is placed only at touch-down and does not follow the finger afterwards.
			this.gameObject.transform.GetChild(0).gameObject.transform.position = new Vector2(touchpos.x,touchpos.y);
			
			this.gameObject.transform.GetChild(1).gameObject.SetActive(false);
			
		}
		
		
		 if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
		 {
			this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				
			this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
		 }
		}
	}
	
	
}
