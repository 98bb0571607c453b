/*
 * Spawns dialogue prefabs by index and pins them in front of the main camera; the static ints give
 * the DialogueBoxPrefabs indices by name for callers of ActivateDialogueBox.
 */
using UnityEngine;

public class DialogueBoxInstantiate : MonoBehaviour {

	/// <summary>
	/// Has no initializer, so it starts at 0, the first prefab slot.
	/// </summary>
	public static int AchievementUnlocked ;
	public GameObject[] DialogueBoxPrefabs ;
	public static int NotEnoughCoins = 1 ;
	public static int NotEnoughFbFriends = 2 ;
	public static int Quit = 3 ;
	public static int RateUs = 4 ;
	public static int RoomLockedTwo = 5 ;
	public static int RoomLockedThree = 6 ;
	public static int RoomUnlocked = 7 ;
	public static int PetUnlocked = 8 ;
	public static int PetLocked2500 = 9 ;
	public static int PetLocked5000 = 10 ;
	public static int InAppEverything = 11 ;
	public static int InApp10 = 12 ;
	public static int InApp20 = 13 ;
	public static int InApp50 = 14 ;
	public static int NotEnoughXp = 15 ;
	public static int SSLoading = 16 ;
	public static int SSSuccess = 17 ;
	public static int SSFailed = 18 ;
	public static int RoomLocked = 19 ;
	
	
	void Start()
	{
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	// function called in other scripts for the activation of dialogue boxes
	public void ActivateDialogueBox(int indexNo)
	{
		// The prefab's own position is replaced two lines later; only its rotation carries over.
		GameObject DialogueBox = Instantiate(DialogueBoxPrefabs[indexNo], DialogueBoxPrefabs[indexNo].transform.position,DialogueBoxPrefabs[indexNo].transform.localRotation) as GameObject;
		// Parenting to the camera makes the box follow the view, and the local z of 10 places it
		// in front of the camera.
		DialogueBox.transform.parent = Camera.main.transform;
		DialogueBox.transform.localPosition = new Vector3(0.0f,0.0f,10.0f);
		
	}
}
