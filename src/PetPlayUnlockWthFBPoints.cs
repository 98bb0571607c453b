/*
 * Buys the pet on the root object with "PetFBPoints" when tapped. If the points cover TargetPrice
 * and the pet's room is saved as unlocked, FbGui deducts the price and the pet is unlocked.
 * Otherwise a room-locked or not-enough-friends dialogue opens.
 */
using UnityEngine;

public class PetPlayUnlockWthFBPoints : MonoBehaviour {
	
	public int TargetPrice;
	int CurrentCoins;
	public GameObject DialogeBox;
	DialogueBoxInstantiate DialogeScript;
	bool roomLocked = true;
	PetPLayLockedUnlocked PetPlayLocked;
	private int petNo;
	
	// Use this for initialization
	void Awake () 
	{
		DialogeScript = DialogeBox.GetComponent<DialogueBoxInstantiate> ();
		// parent.root is the top of the hierarchy, where PetPLayLockedUnlocked supplies PetNo.
		PetPlayLocked = gameObject.transform.parent.root.GetComponent<PetPLayLockedUnlocked> ();
		petNo = PetPlayLocked.PetNo;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (collider2D) && AppController.DialogueBgTouch) {

			//Sound 
			Utility.SoundPollInitCall();
			gameObject.GetComponent<Animator> ().SetTrigger ("Tapped");
			if (TargetPrice <= PlayerPrefs.GetInt ("PetFBPoints")) 
			{
				// Pet ranges map to room keys: 0–6 to "1PetRooms", 7–13 to "2PetRooms", 14–20 to
				// "3PetRooms"; for example, petNo 15 reads "3PetRooms". Any other petNo checks no
				// room.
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
					FbGui.Decrease (TargetPrice);
					PetPlayLocked.PetUnlocked ();
					// Every outcome clears DialogueBgTouch, so taps gated on it wait until the
					// dialogue is dismissed.
					AppController.DialogueBgTouch = false;
					DialogeScript.ActivateDialogueBox (DialogueBoxInstantiate.PetUnlocked);
				} else {
					AppController.DialogueBgTouch = false;
					DialogeScript.ActivateDialogueBox (DialogueBoxInstantiate.RoomLocked);
				}
			} else 
			{
				AppController.DialogueBgTouch = false;
				DialogeScript.ActivateDialogueBox (DialogueBoxInstantiate.NotEnoughFbFriends);
			}
		}
	}
}
