using UnityEngine;

public class ObjectsInteractiveFunctionality : MonoBehaviour {
	
	public int ObjectNo;
	public AudioClip[] array;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Every tap both animates and logs the object.
		if (Utility.isClicked_2D (collider2D)) {
			gameObject.GetComponent<Animator> ().SetTrigger ("Tapped");
			PetLog.LogPetRoomObjectsEvent (ObjectNo, "PetRoomObjects");
		}
	}

	/// <summary>
	/// Does not check AppController.SoundChk.
	/// </summary>
	void PlaySound(int i)
	{
		audio.PlayOneShot (array [i]);
	}
	
	void StopSound()
	{
		audio.Stop();
	}
}
