using UnityEngine;

public class PetRoomUnlockAll : MonoBehaviour {
	

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Saves the current level, then loads scene 13 0.5 s after the tap.
		if (Utility.isClicked_2D (collider2D , true)) 
		{

			//Sound 
			Utility.SoundPollInitCall();
			gameObject.GetComponent<Animator> ().SetTrigger ("Tapped");
			Invoke ("Waitt", 0.5f);
		}
	}

	void Waitt()
	{
		AppController.SaveLevelNoForInApp = Application.loadedLevel;
		Application.LoadLevel (13);
	}
}
