using UnityEngine;

public class TouchHeal : MonoBehaviour {

	int TouchCount;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(this.collider2D)){
			TouchCount = TouchCount + 1;
			Debug.Log("Touched" +TouchCount);
			// Every tap from the fifth onward fires the trigger again, because the counter is
			// never reset.
			if(TouchCount >= 5){
				Animator anim1 ;
            	anim1 = gameObject.transform.root.GetComponent<Animator>();
				
				anim1.SetTrigger("PlayNothing");
				
			}
		}
	}
}
