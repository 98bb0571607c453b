using UnityEngine;

public class SaveRoomNoForBathrooomBG : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{

		// Any other scene name leaves the previous RoomNoForBathroomBG value unchanged.
		if (Application.loadedLevelName == "RoomOne") 
		{
			AppController.RoomNoForBathroomBG = 1;
		}
		if (Application.loadedLevelName == "RoomTwo") 
		{
			AppController.RoomNoForBathroomBG = 2;
		}
		if (Application.loadedLevelName == "RoomThree") 
		{
			AppController.RoomNoForBathroomBG = 3;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
