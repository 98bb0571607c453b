/*
 * Drives a pet in a room. Awake reads the saved unlock flag and state to choose a lock or medical
 * icon and a starting animation. A tap that begins and ends on the pet either opens a locked-pet
 * dialogue, storing the pet in AppController.LockedPetSelected for the room purchase scripts, or
 * opens the loading window pointed at the medical, washroom or play level.
 */
using UnityEngine;

public class TouchSelectPet : MonoBehaviour {

	public int PetNo;
	public GameObject LoadingWindow;
	public GameObject DialogeBox;
	DialogueBoxInstantiate DialogeScript;
	public bool is2500Pet = true;
	public bool SpecialCase=false;
	public int MedicalLevelNo;
	public int WashroomLevelNo;
	int PlayLevelNo = 10;
	Animator myAnim;
	
	LoadingScreenLevelToLoad goToLevel;
	bool IsPetLocked = true;
	int levelToGo;
	/// <summary>
	/// Gates the start of a tap; it stays false unless CheckStartingAnim sees state 0, 1 or 2.
	/// </summary>
	bool touchEnabled =false;
	bool touchForPlay = false;
	bool detected;
	public GameObject PetNeedsMedical;
	
	public Sprite LockImage;
	SpriteRenderer PetNeedsMedicalRenderer;
	Sprite MedicalImage;

	public AudioClip[] array;
	// Use this for initialization
	void Awake () 
	{

		DialogeScript = DialogeBox.GetComponent<DialogueBoxInstantiate> ();
		if(PetNo==0 || PetNo==1 || PetNo==2)
		{
			if(PlayerPrefs.GetInt( PetNo+"PetUnlock") == 0)
			{
				PetLog.LogPetUnlockCount(PetNo,"PetUnlock");
			}
		}

		AppController.RoomTouchEnable = true;
		myAnim = GetComponent<Animator> ();
		goToLevel = LoadingWindow.GetComponent<LoadingScreenLevelToLoad> ();

		PetNeedsMedicalRenderer = PetNeedsMedical.GetComponent<SpriteRenderer> ();
		// Keeps the original sprite so PetUnlocked can put it back in place of LockImage.
		MedicalImage = PetNeedsMedicalRenderer.sprite;
		if (PlayerPrefs.GetInt(PetNo + "PetUnlock") == 0) 
		{
			PetNeedsMedicalRenderer.sprite = LockImage;
		}
			
		CheckStartingAnim ();
		AppController.SaveLevelNoForRoom = Application.loadedLevel;

	}

	public void PetUnlocked()
	{
		PetLog.LogPetUnlockCount(PetNo,"PetUnlock");
		PetNeedsMedicalRenderer.sprite = MedicalImage;
	}
	
	// Update is called once per frame
	void Update () 
	{
			
		if(Utility.isTouched() && AppController.RoomTouchEnable && AppController.DialogueBgTouch)
		{
			// A tap counts only if it both begins and ends over this collider; detected carries
			// the start across frames and is cleared at every touch end.
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && ((collider2D == Physics2D.OverlapPoint (Utility.getPositionVector2 ()))) && touchEnabled) 
			{
				detected = true;
			}
			
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected)
			{
				if(collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()) )
				{
					AppController.LockedPetSelected = gameObject;
					if(PlayerPrefs.GetInt( PetNo+"PetUnlock") == 0)
					{
						AppController.DialogueBgTouch = false;
						if(is2500Pet)
						{
							DialogeScript.ActivateDialogueBox (DialogueBoxInstantiate.PetLocked2500);
						}
						else
						{
							DialogeScript.ActivateDialogueBox (DialogueBoxInstantiate.PetLocked5000);
						}
					}
					else
					{
						// PetNumber lets the play scene's pet browser start at this pet, and
						// clearing RoomTouchEnable blocks further pet taps.
						AppController.PetNumber = PetNo;
						AppController.RoomTouchEnable=false;
						Attention();
					}
				}
				detected = false;
			}
		}
	}

	void CheckStartingAnim()
	{
		// State 0 plays the sad animation and leads to MedicalLevelNo. State 1 goes to washing, at
		// once if SpecialCase is set or otherwise after 5 s of play. State 2 is play: it logs a
		// random value from 0 to 2 and re-reads the saved state every 10 s.
		if (PlayerPrefs.GetInt (PetNo + "State") == 0) 
		{
			touchForPlay = false;
			touchEnabled = true;
			myAnim.SetTrigger ("BeSad");
			levelToGo = MedicalLevelNo;
		}

		if (PlayerPrefs.GetInt (PetNo + "State") == 1) 
		{
			if(SpecialCase)
			{
				StartWashingState ();
			}
			else
			{
				touchForPlay = true;
				touchEnabled = true;
				Invoke("StartWashingState",5f);
			}
		}

		if (PlayerPrefs.GetInt (PetNo + "State") == 2) 
		{
			if(SpecialCase)
			{
				StartWashingState ();
			}
			else
			{
				touchForPlay = true;
				touchEnabled = true;
				int i = Random.Range(0,3);
				PetLog.LogPetCurrentState(PetNo,i);
				Invoke("CheckStartingAnim",10f);
			}
		}
	}

	void StartWashingState()
	{
		touchForPlay = false;
		touchEnabled = true;
		myAnim.SetTrigger ("Washing");
		levelToGo = WashroomLevelNo;
	}

	void RandomAnim()
	{
		int rangRand = 0;
		rangRand = Random.Range (1, 4);
		myAnim.SetTrigger ("Sad" + rangRand);
		
	}

	void Attention()
	{
		LoadingWindow.SetActive (true);
		myAnim.SetTrigger ("Attention");
		if(!touchForPlay)
		{
			goToLevel.Level2Load = levelToGo;
		}
		else
		{
			// Stops a pending washing switch or state re-check from firing after the pet has been
			// chosen.
			CancelInvoke("StartWashingState");
			CancelInvoke("CheckStartingAnim");
			AppController.SaveLevelNoForInApp = Application.loadedLevel;
			goToLevel.Level2Load = PlayLevelNo;
		}
	}

	void PlaySound(int i)
	{
		if (AppController.SoundChk) {
			audio.PlayOneShot (array[i]);
		}
	}

	void StopSound()
	{
		audio.Stop();
	}

	/// <summary>
	/// Mutes rather than stops, so the clip keeps its position while the pet is off screen.
	/// </summary>
	void OnBecameInvisible()
	{
		gameObject.GetComponent<AudioSource>().mute=true;
	}
	
	void OnBecameVisible()
	{
		gameObject.GetComponent<AudioSource>().mute=false;
	}
		
}
