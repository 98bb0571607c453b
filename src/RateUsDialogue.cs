/*
 * Rate-us buttons: btnNo 0 quits, and btnNo 1 records RateUs as 1, logs the tap, opens the store
 * page and quits.
 */
using UnityEngine;

public class RateUsDialogue : MonoBehaviour {
	public int btnNo;
	// Use this for initialization
	void Awake()
	{
		
	}
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D,true))		
		{
			Utility.SoundPollInitCall();
			
			if(btnNo == 0)
			{
				Application.Quit();
			}
			if(btnNo == 1)
			{
				// Saved before the store opens so the flag persists after the quit.
				PlayerPrefs.SetInt("RateUs",1);
				PlayerPrefs.Save();
				Utility.GALogEvent("touch", "RateUsDialogue");
				Application.OpenURL("market://details?id=com.garvavex.pet.doctor");
				Application.Quit();
			}
		}
	}
}
