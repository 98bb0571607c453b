/*
 * Friend-points purchase for the locked pet last tapped in a room. A tap plays the press
 * animation, and 0.5 s later Waitt checks "PetFBPoints" and the pet's room. It then either deducts
 * the points through FbGui and unlocks the pet or opens a refusal dialogue, and finally destroys
 * its parent.
 */
using UnityEngine;

public class PetRoomUnlockWthFBPoints : MonoBehaviour {
	
	public int TargetPrice;
	int CurrentCoins;
	public GameObject DialogeBox;
	DialogueBoxInstantiate DialogeScript;
	bool roomLocked = true;
	TouchSelectPet LockedPet;
	int petNo;
	
	// Use this for initialization
	void Awake () 
	{
		DialogeScript = DialogeBox.GetComponent<DialogueBoxInstantiate> ();
		// Depends on TouchSelectPet having stored the tapped locked pet in
		// AppController.LockedPetSelected before this object wakes.
		LockedPet = AppController.LockedPetSelected.GetComponent<TouchSelectPet> ();
		petNo = LockedPet.PetNo;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (collider2D, true)) {
			
			//Sound 
			Utility.SoundPollInitCall();
			gameObject.GetComponent<Animator> ().SetTrigger ("Tapped");
			Invoke("Waitt",0.5f);
		}
	}
	
	void Waitt()
	{
		if (TargetPrice <= PlayerPrefs.GetInt ("PetFBPoints")) 
		{
			// For example, petNo 3 reads "1PetRooms" and petNo 12 reads "2PetRooms"; a petNo above
			// 20 checks no room.
			if (petNo >= 0 && petNo <= 6)
			{
				if(PlayerPrefs.GetInt (1 + "PetRooms") == 1)
				{
					roomLocked = false;
				}
			} 
			if (petNo >= 7 && petNo <= 13)
			{
				if(PlayerPrefs.GetInt (2 + "PetRooms") == 1)
				{
					roomLocked = false;
				}
			} 
			if (petNo >= 14 && petNo <= 20)
			{
				if(PlayerPrefs.GetInt (3 + "PetRooms") == 1)
				{
					roomLocked = false;
				}
			}
			if (!roomLocked) {
				FbGui.Decrease(TargetPrice);
				LockedPet.PetUnlocked ();
				AppController.DialogueBgTouch = false;
				DialogeScript.ActivateDialogueBox (DialogueBoxInstantiate.PetUnlocked);
			} else {
				AppController.DialogueBgTouch = false;
				DialogeScript.ActivateDialogueBox (DialogueBoxInstantiate.RoomLocked);
			}
		} else {
			AppController.DialogueBgTouch = false;
			DialogeScript.ActivateDialogueBox (DialogueBoxInstantiate.NotEnoughFbFriends);
		}
		
		// Runs whatever the outcome, removing the panel that holds this button.
		Destroy (gameObject.transform.parent.gameObject);
	}
}
