/*
 * Sets the static EnableCameraScroll flag to true when ActivateCamerScroll runs; this class never
 * clears it.
 */
using UnityEngine;

public class RoomOneCameraAnimCallForTutorial : MonoBehaviour {

	public static bool EnableCameraScroll = false;
	// Use this for initialization
	void Start () 
	{
	
	}

	void ActivateCamerScroll()
	{
		EnableCameraScroll = true;
	}
}
