/*
 * Scene helpers that switch on the first child of the Medicine and LoadingScreen objects, send
 * triggers to the Animator of a HandTutorial-tagged arrow when one exists, and play or stop this
 * object's clips.
 */
using UnityEngine;

public class ActivateMed : MonoBehaviour {
	public AudioClip[] array;

	void Start () {

	}
	
	void MedicalDone () {
		GameObject.Find("Medicine").transform.GetChild(0).gameObject.SetActive(true);
		GameObject Arrow = GameObject.FindGameObjectWithTag("HandTutorial");
		
		if(Arrow) {
			Arrow.GetComponent<Animator>().SetTrigger("Medicine");	
		}
	}
	
	void ActivateLoadingScreen () {
		GameObject.Find("LoadingScreen").transform.GetChild(0).gameObject.SetActive(true);	
	}	
	
	void DeactivateHandTutorial () {
		GameObject Arrow = GameObject.FindGameObjectWithTag("HandTutorial");
		if(Arrow) {
			Arrow.GetComponent<Animator>().SetTrigger("Disappear");
		}	
	}
	
	void PlaySound (int i) {
		// Clips play only while the global sound flag is on, and i indexes array directly.
		if(AppController.SoundChk == true) {
			audio.PlayOneShot(array[i]);
		}
	}
	
	void StopSound () {
		audio.Stop();
	}
}
