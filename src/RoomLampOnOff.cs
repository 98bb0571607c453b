using UnityEngine;

public class RoomLampOnOff : MonoBehaviour {
	public int ObjectNo;
	/// <summary>
	/// Starts true, so the first tap sets LampOn to false.
	/// </summary>
	bool Check = true;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (collider2D)) {
			Check=!Check;
			gameObject.GetComponent<Animator>().SetBool("LampOn",Check);
			PetLog.LogPetRoomObjectsEvent (ObjectNo, "PetRoomObjects");
		}
	}
}
