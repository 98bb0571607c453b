using UnityEngine;

public class DestroyMusic : MonoBehaviour {

	void Awake()
	{
		GameObject music = GameObject.Find("GamePlayM");
		if(music)
		{
			// Clears the flag before destroying the music so it can be started again later.
			SoundInit.AudioBegin = false;
			Destroy(music);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
