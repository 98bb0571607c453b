using UnityEngine;

/// <summary>
/// On the main camera: once its anim-call event allows it (RoomOneCameraAnimCallForTutorial's in room one, else
/// CameraAnimCall's), a moving touch drags the view horizontally, keeping the world point under the finger.
/// </summary>
public class MoveCameraHorizontal : MonoBehaviour
{
	Vector2 lastTouch;
	
	void Update()
	{
		if(Utility.isTouched())
		{
			Vector2 touch = Input.GetTouch(0).position;
			bool scroll = GetComponent<RoomOneCameraAnimCallForTutorial>() ? RoomOneCameraAnimCallForTutorial.EnableCameraScroll : CameraAnimCall.EnableCameraScroll;
			if(scroll && Utility.getTouched_Phase2D(0) == TouchPhase.Moved)
			{
				// Both screen points go through the camera where it stands now.
				Camera view = GetComponent<Camera>();
				float x = view.ScreenToWorldPoint(lastTouch).x - view.ScreenToWorldPoint(touch).x;
				transform.position = new Vector3(transform.position.x + x, transform.position.y, transform.position.z);
			}
			lastTouch = touch;
		}
	}
}
