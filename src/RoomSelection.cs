/*
 * Makes a room button that opens its scene on a tap, or shows a lock dialogue if the room is
 * locked. Awake reads the lock state from the PlayerPrefs key made of roomNo followed by PetRooms.
 * Update follows one touch through its began, moved and ended phases. OnRoomUnlocked clears the
 * lock and hides the padlock image. Taps are ignored while AppController.DialogueBgTouch or
 * CameraAnimCall.EnableCameraScroll is false.
 */
using UnityEngine;

public class RoomSelection : MonoBehaviour 
{
	private Vector2 offSet;
	private bool detected;
	private bool isLocked = true;
	private bool isDrag;
	
	private Vector2 startingPos;
	public int roomNo; 
	public int price;
	public int sceneNo;
	
	public GameObject lockedImage;
	
	public GameObject dialogueBox;
	private DialogueBoxInstantiate DialogueScript; 
	
	void Awake()
	{
		// Set on every wake so room taps work after a scene load; it is cleared further down while
		// a lock dialogue is open.
		AppController.DialogueBgTouch = true;
		
		isLocked = false;
		
		// Room 1 never gets locked; while its key reads 0, the room is passed to
		// PetLog.LogPetRoomsUnlock.
		if(roomNo == 1)
		{
			if(PlayerPrefs.GetInt(""+  roomNo + "PetRooms") == 0)
			{
				
			PetLog.LogPetRoomsUnlock(this.roomNo,"PetRooms");
			
			}
		}
		else
		{
			// GetInt returns 0 for a missing key, so rooms other than 1 start locked until their
			// key is nonzero.
			if(PlayerPrefs.GetInt(""+ roomNo + "PetRooms") == 0)
			{
				isLocked = true;
				lockedImage.SetActive (true);
			}					
		}
		
		DialogueScript = dialogueBox.GetComponent<DialogueBoxInstantiate>();
	}
	
	public void OnRoomUnlocked()
	{
		isLocked = false;
		lockedImage.SetActive (false);
	}
	 
	void Update()
	{ 
		if(Utility.isTouched() && AppController.DialogueBgTouch == true && CameraAnimCall.EnableCameraScroll == true)
		{
		if(Utility.getTouched_Phase2D(0) == TouchPhase.Began)
		{
			isDrag = false;
			if(this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
			{
				startingPos = Utility.getPositionVector2();
				detected = true;
			}
		}
		
		if(Utility.getTouched_Phase2D(0) == TouchPhase.Moved )
		{ 	
			  // A vertical move of more than 3 units from the touch-down point marks a drag, so a
			  // swipe is not taken as a tap.
			  if(Mathf.Abs(startingPos.y - Utility.getPositionVector2().y)>3)
				{ 
				isDrag = true;
				}
		}
		
		
			
			// A tap counts only if it both began and ended on this collider and was not a drag; detected
			// resets on any release.
			if((Utility.getTouched_Phase2D(0) == TouchPhase.Ended) && (detected))
			{
				if(!isDrag && this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
				{
					Utility.SoundPollInitCall();
					
					if(!isLocked)
					{
						Application.LoadLevel(sceneNo);
					}
					else
					{
						// Stored in AppController while the dialogue is shown; only rooms 2 and 3
						// have a lock dialogue here.
						AppController.RoomSelectionObj = this.gameObject;
						AppController.RoomNoForUnlock = roomNo;	
		
						if( roomNo == 2 ) 
						{
						DialogueScript.ActivateDialogueBox(DialogueBoxInstantiate.RoomLockedTwo);	
						}         
						
						if( roomNo == 3 )
						{
						DialogueScript.ActivateDialogueBox(DialogueBoxInstantiate.RoomLockedThree);	
						}
						
						// Blocks further room taps until DialogueBgTouch is set true again.
						AppController.DialogueBgTouch = false;	
					}
					
				}
				
				detected = false;
				
			}
			
		}

	}
}
