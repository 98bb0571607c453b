/*
 * Reveals the first child of the Medicine object when the dog's treatment ends, and plays clips
 * from array only while the sound flag is on.
 */
using UnityEngine;

public class DogMedicalOver : MonoBehaviour {	
	public AudioClip[] array;
	
	void Start () {
		
	}

	void Update () {

	}
	
	void DogTreatmentDone () {
		GameObject.Find("Medicine").transform.GetChild(0).gameObject.SetActive(true);
	}
	
	void PlaySound (int i) {
		if(AppController.SoundChk == true) {
			audio.PlayOneShot(array[i]);
		}
	}
	
	void StopSound () {
		audio.Stop();
	}
}
