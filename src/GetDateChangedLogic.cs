/*
 * Simpler daily reward screen that relies on a stored Counter: it lights Days[0..Counter] and pays
 * 50 to 200 coins for counters 0 to 3, or 300 XP at 4 while clearing the streak keys. It then
 * loads LevelToLoad on a tap or after six seconds.
 */
using UnityEngine;
using System;

public class GetDateChangedLogic : MonoBehaviour {
	
	
	
	public GameObject[] Days;
	
	
	public int LevelToLoad;
	DateTime dd = DateTime.Now;
	int savedDay;
	int diff;
	void Awake()
	{
		GiveReward();
		
	}
	void GiveReward()
	{
		int a  = PlayerPrefs.GetInt("Counter");
		// A Counter of 2 lights three entries, Days[0] to Days[2].
		for(int i = 0; i <= a ; i++)
		{
			Days[i].SetActive(true);
			
		}
		int PetCoins = PlayerPrefs.GetInt("PetCoins");
		if(a == 0)
		{
			
			PlayerPrefs.SetInt("PetCoins",PetCoins + 50);
			
			PlayerPrefs.Save();
		}
		if(a == 1)
		{
			PlayerPrefs.SetInt("PetCoins",PetCoins + 100);
			PlayerPrefs.Save();
		}
		if(a == 2)
		{
			PlayerPrefs.SetInt("PetCoins",PetCoins + 150);
			PlayerPrefs.Save();
		}
		if(a == 3)
		{
			PlayerPrefs.SetInt("PetCoins",PetCoins + 200);
			PlayerPrefs.Save();
		}
		if(a == 4)
		{
			PetLog.LogPetXp("PetXp",300);
			PlayerPrefs.DeleteKey("SavedDay");
			PlayerPrefs.DeleteKey("Counter");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(this.collider2D)){
			Application.LoadLevel(LevelToLoad);
		}
		Invoke("LoadLevel",6.0f);
	}
	void LoadLevel()
	{
		Application.LoadLevel(LevelToLoad);
	}
}
