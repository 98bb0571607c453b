/*
 * Plays the Pet's audio only while this renderer is visible to a camera.
 */
using UnityEngine;

public class RoomOnVisible : MonoBehaviour {

	public GameObject Pet;

	void OnBecameInvisible()
	{
		Debug.Log ("Invisible");
		Pet.audio.Stop ();
	}
	void OnBecameVisible()
	{
		Debug.Log ("Visible");
		Pet.audio.Play ();
	}
}
