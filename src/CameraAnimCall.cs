using UnityEngine;

public class CameraAnimCall : MonoBehaviour {

	/// <summary>
	/// This static flag keeps its value across scene loads.
	/// </summary>
	public static bool EnableCameraScroll = false;
	// Use this for initialization
	void Awake () 
	{
		// Reset on each load, so scrolling waits until ActivateCamerScroll runs.
		EnableCameraScroll = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void ActivateCamerScroll()
	{
		EnableCameraScroll = true;
	}
}
