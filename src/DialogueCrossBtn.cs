using UnityEngine;

public class DialogueCrossBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{ 
		
		if(Utility.isClicked_2D(this.collider2D,true))		
		{
			Utility.SoundPollInitCall();
			gameObject.GetComponent<Animator>().SetTrigger("Tapped");
			
			Invoke("Waitt",0.5f);
		}
		
		
	}
	void Waitt()
	{
		// Re-enables background touch that the open dialogue had blocked.
		AppController.DialogueBgTouch = true ;
		Destroy(gameObject.transform.parent.gameObject);
	}
}
