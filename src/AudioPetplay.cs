/*
 * Unlike Audio, stops any current sound before each clip and ignores the sound setting.
 */
using UnityEngine;
public class AudioPetplay : MonoBehaviour {
	public AudioClip[] array;
	void PlaySound(int i){
	
		audio.Stop();
		audio.PlayOneShot(array[i]);
	}
	void StopSound(){
		audio.Stop();
	}
}
