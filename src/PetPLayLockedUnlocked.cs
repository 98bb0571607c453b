/*
 * Shows one of two children according to the saved "<PetNo>PetUnlock" flag: child 0 when the flag
 * is 1, child 1 when it is 0. PetUnlocked logs the unlock and switches to child 0. The play-scene
 * buy scripts read PetNo from here.
 */
using UnityEngine;

public class PetPLayLockedUnlocked : MonoBehaviour {
	public int PetNo;
	
	// Use this for initialization
	void Awake () 
	{
		if(PetNo==0 || PetNo==1 || PetNo==2)
		{
			if(PlayerPrefs.GetInt( PetNo+"PetUnlock") == 0)
			{
				PetLog.LogPetUnlockCount(PetNo,"PetUnlock");
			}
		}

		if(PlayerPrefs.GetInt( PetNo+"PetUnlock") == 1)
		{
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			gameObject.transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(PlayerPrefs.GetInt( PetNo+"PetUnlock") == 0)
		{
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			gameObject.transform.GetChild(1).gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	public void PetUnlocked()
	{
		PetLog.LogPetUnlockCount(PetNo,"PetUnlock");
		gameObject.transform.GetChild(0).gameObject.SetActive(true);
		gameObject.transform.GetChild(1).gameObject.SetActive(false);
	}
}
