/*
 * Plays a clip from array by index only when AppController.SoundChk is set, or stops the audio
 * source.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
	public AudioClip[] array;
	void PlaySound(int i){
		
		if(AppController.SoundChk){
			audio.PlayOneShot(array[i]);
		}
			
	}
	void StopSound(){
		audio.Stop();
	}
}
