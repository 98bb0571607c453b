/*
 * Loading window that loads the scene numbered Level2Load, sets a random "Rand" value of 1, 2 or 3
 * on its Animator, and plays clips from array only when sound is on. TouchSelectPet sets
 * Level2Load when it opens this window.
 */
using UnityEngine;

public class LoadingScreenLevelToLoad : MonoBehaviour {
	
	public int Level2Load;
	public AudioClip[] array;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void LevelToLoad()
	{
		Application.LoadLevel (Level2Load);
	}
	
	
	
	private void Rand()
	{
		int rangRand = 0;
		rangRand = Random.Range (1, 4);
		gameObject.GetComponent<Animator> ().SetInteger ("Rand", rangRand);
	}
	
	
	void ActivateCoins()
	{
	}
	
	void PlaySound(int i)
	{
		if (AppController.SoundChk) {
			audio.PlayOneShot (array [i]);
		}
	}
	
	void StopSound()
	{
		audio.Stop();
	}
}
