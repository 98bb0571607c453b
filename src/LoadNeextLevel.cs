/*
 * Loads scene index 14, and plays or stops clips from array on the object's AudioSource.
 */
using UnityEngine;

public class LoadNeextLevel : MonoBehaviour {

	void Start () {}

	void Update () {}
	
	
	void LevelToLoad()
	{
		Application.LoadLevel(14); 
	}
	
	public AudioClip[] array;
	void PlaySound( int i )
	{
		audio.PlayOneShot( array[i] );
	}
	void StopSound()
	{
		audio.Stop ();
	}
}
