using UnityEngine;

public class PetPlayUnlockAll : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (collider2D) && AppController.DialogueBgTouch) 
		{
			Utility.SoundPollInitCall ();
			gameObject.GetComponent<Animator> ().SetTrigger ("Tapped");
			Invoke ("Waitt", 0.5f);
		}
	}

	/// <summary>
	/// Runs 0.5 s after the tap; the current level is saved before scene 13 loads.
	/// </summary>
	void Waitt()
	{
		AppController.SaveLevelNoForInApp = Application.loadedLevel;
		Application.LoadLevel (13);
	}
}
