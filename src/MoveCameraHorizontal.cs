using UnityEngine;

/// <summary>
/// On the main camera: once CameraAnimCall allows it, a moving touch drags the camera horizontally.
/// </summary>
public class MoveCameraHorizontal : MonoBehaviour
{
	float lastX;
	
	void Update()
	{
		if(Utility.isTouched())
		{
			float x = Utility.getPositionVector2().x;
			if(CameraAnimCall.EnableCameraScroll && Utility.getTouched_Phase2D(0) == TouchPhase.Moved)
			{
				transform.position = new Vector3(transform.position.x + x - lastX, transform.position.y, transform.position.z);
			}
			lastX = x;
		}
	}
}
