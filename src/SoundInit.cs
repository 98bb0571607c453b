using UnityEngine;

/// <summary>
/// The background music on "GamePlayM", kept across scenes; DestroyMusic clears AudioBegin.
/// </summary>
public class SoundInit : MonoBehaviour
{
	public static bool AudioBegin = false;
	
	void Awake()
	{
		if(!AudioBegin)
		{
			AudioBegin = true;
			DontDestroyOnLoad(gameObject);
			if(AppController.SoundChk)
			{
				audio.Play();
			}
		}
		else
		{
			// The music already plays: this copy is not needed.
			Destroy(gameObject);
		}
	}
}
