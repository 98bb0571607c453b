/*
 * Activates the washroom background that matches AppController.RoomNoForBathroomBG when the object
 * wakes; values 1, 2 and 3 select the first, second and third object.
 */
using UnityEngine;

public class ActivateBgOfRooms : MonoBehaviour 
{	
	public GameObject WashRoomBgOne;	
	public GameObject WashRoomBgTwo;	
	public GameObject WashRoomBgThree;	
	
	void Awake()
	{
		// All three are hidden first, so a value outside 1 to 3 leaves every background hidden.
		WashRoomBgOne.SetActive(false);
		WashRoomBgTwo.SetActive(false);
		WashRoomBgThree.SetActive(false);
		
		if(AppController.RoomNoForBathroomBG == 1)
		{
			WashRoomBgOne.SetActive(true);			
		}
		
		if(AppController.RoomNoForBathroomBG == 2)
		{
			WashRoomBgTwo.SetActive(true);			
		}
		
		if(AppController.RoomNoForBathroomBG == 3)
		{
			WashRoomBgThree.SetActive(true);			
		}
		
	}
	
	void Update()
	{
		
	}
}
