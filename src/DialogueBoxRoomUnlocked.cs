/*
 * Button on a room-unlock dialogue: a tap plays its animation, then after half a second coins and
 * XP are checked against this dialogue's targets. On success it spends the coins, unlocks the room
 * through RoomSelection, logs the unlock and shows a confirmation; otherwise it shows the
 * not-enough-coins or not-enough-XP dialogue. In every case the parent dialogue is destroyed
 * afterwards.
 */
using UnityEngine;

public class DialogueBoxRoomUnlocked : MonoBehaviour
{
	public int TargetCoins;
	public int TargetXp;
	int CurrentCoins;
	int CurrentXp;
	public GameObject NotEnoughCoinsDialogue;
	public GameObject NotEnoughXpDialogue;
	public GameObject RoomUnlockedDialogue;
	RoomSelection Room;
	
	// Use this for initialization
	void Awake()
	{
		// AppController.RoomSelectionObj must already exist when this dialogue is spawned.
		Room = AppController.RoomSelectionObj.GetComponent<RoomSelection>();
		CurrentCoins = PlayerPrefs.GetInt("PetCoins");
		CurrentXp = PlayerPrefs.GetInt("PetXp");
		
	
	}
	void Update () 
	{ 
		
		if(Utility.isClicked_2D(this.collider2D,true) )		
		{
			Utility.SoundPollInitCall();
			gameObject.GetComponent<Animator>().SetTrigger("Tapped");
			Invoke("Waitt",0.5f);
		}
		
	}
	void Waitt()
	{
		// Both targets must be met; when both fall short the coins branch wins, e.g. 100 coins and
		// 0 XP against targets of 500 and 50 shows only the coins dialogue.
		if(PlayerPrefs.GetInt("PetCoins") >= TargetCoins && PlayerPrefs.GetInt("PetXp") >= TargetXp )
		{
			AppController.DialogueBgTouch = true ;
			// A negative amount deducts the price through the same call that grants achievement
			// rewards.
			PetLog.LogPetCoins("PetCoins",-TargetCoins);
			CoinGui.Decrease();
			Room.OnRoomUnlocked();
			PetLog.LogPetRoomsUnlock(AppController.RoomNoForUnlock,"PetRooms");
			if(AppController.RoomNoForUnlock == 2)
			{
				PetLog.LogPetUnlockCount(13,"PetUnlock");
			}
			else if(AppController.RoomNoForUnlock == 3)
			{
				PetLog.LogPetUnlockCount(14,"PetUnlock");
			}
			GameObject RoomUnlockedDialogueBox = Instantiate(RoomUnlockedDialogue, RoomUnlockedDialogue.transform.position,RoomUnlockedDialogue.transform.localRotation) as GameObject;
			RoomUnlockedDialogueBox.transform.parent = Camera.main.transform;
			RoomUnlockedDialogueBox.transform.localPosition = new Vector3(0.0f,0.0f,10.0f);
			
		}
		else if(PlayerPrefs.GetInt("PetCoins") < TargetCoins)
		{
			GameObject NotEnoughCoinsDialogueBox = Instantiate(NotEnoughCoinsDialogue, NotEnoughCoinsDialogue.transform.position,NotEnoughCoinsDialogue.transform.localRotation) as GameObject;
			NotEnoughCoinsDialogueBox.transform.parent = Camera.main.transform;
			NotEnoughCoinsDialogueBox.transform.localPosition = new Vector3(0.0f,0.0f,10.0f);
			
		}
		else if(PlayerPrefs.GetInt("PetXp") < TargetXp )
		{
			GameObject NotEnoughXpDialogueBox = Instantiate(NotEnoughXpDialogue, NotEnoughXpDialogue.transform.position,NotEnoughXpDialogue.transform.localRotation) as GameObject;
			NotEnoughXpDialogueBox.transform.parent = Camera.main.transform;
			NotEnoughXpDialogueBox.transform.localPosition = new Vector3(0.0f,0.0f,10.0f);
		}
		// Runs after every branch, so the original dialogue goes away even when a new one was
		// spawned.
		Destroy(gameObject.transform.parent.gameObject);
	}
}
