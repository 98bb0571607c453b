using UnityEngine;

public class NotEnoughCoinsYesBtn : MonoBehaviour {

	// Use this for initialization
	void Awake ()
	{
		// Saves the scene to return to after the purchase screen; it is set again just before
		// leaving.
		AppController.SaveLevelNoForInApp = Application.loadedLevel;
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
		AppController.SaveLevelNoForInApp = Application.loadedLevel;
		// Scene 13 is used as the in-app purchase screen.
		Application.LoadLevel(13);
	}
}
