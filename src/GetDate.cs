/*
 * Daily reward screen: compares today's day of month with a saved day to grow or reset a streak
 * counter in PlayerPrefs, lights Days entries for the elapsed steps and pays coins or XP for the
 * counter value. It then loads LevelToLoad on a tap or after six seconds. DailyRewardsDate is
 * overwritten with today's day on each start.
 */
using UnityEngine;
using System;

public class GetDate : MonoBehaviour {
	public GameObject[] Days;
	public int LevelToLoad;
	void Start()
	{
		PlayerPrefs.SetInt("DailyRewardsDate",DateTime.Now.Day);
		
		// A first run seeds the saved day and a zero counter, so both comparisons below fail and
		// the day-0 reward of 50 coins is paid.
		if(!PlayerPrefs.HasKey("SavedDate"))
		{
			PlayerPrefs.SetInt("SavedDate",DateTime.Now.Day);
			PlayerPrefs.SetInt("DailyCounter",0);
			PlayerPrefs.Save();
		}
		if(DateTime.Now.Day > PlayerPrefs.GetInt("SavedDate"))
		{
			int diff = DateTime.Now.Day - PlayerPrefs.GetInt("SavedDate");
			
			Debug.Log("Days Difference " + diff);
			// A gap over 4 days resets the streak and its counter; with Days holding five entries, diff stays
			// within 0 to 4, e.g. saved 10, today 13 gives diff 3 and lights Days[0..3].
			if(diff > 4)
			{
				diff = 0;
				PlayerPrefs.DeleteKey("SavedDate");
			}
			PlayerPrefs.SetInt("DaysDifference",diff);
			int DailyCounter = PlayerPrefs.GetInt("DailyCounter");
			// A reset gap zeroes the counter; otherwise the counter advances by one whatever the
			// gap size.
			PlayerPrefs.SetInt("DailyCounter",diff == 0 ? 0 : DailyCounter + 1);
			PlayerPrefs.Save();
			for(int i = 0; i <= diff; i++)
			{
				Days[i].SetActive(true);
				
			}
		}
		else if(DateTime.Now.Day < PlayerPrefs.GetInt("SavedDate"))
		{
			// Today's day of month is smaller than the saved one only after a month change, so the
			// gap comes from the stored DaysDifference plus one, e.g. a stored 2 gives 3.
			int diff = PlayerPrefs.GetInt("DaysDifference");
			diff = diff + 1;
			
			Debug.Log("Days Difference less " + diff);
			if(diff > 4)
			{
				diff = 0;
				PlayerPrefs.DeleteKey("SavedDate");
			}
			PlayerPrefs.SetInt("DaysDifference",diff);
			int DailyCounter = PlayerPrefs.GetInt("DailyCounter");
			PlayerPrefs.SetInt("DailyCounter",diff == 0 ? 0 : DailyCounter + 1);
			PlayerPrefs.Save();
			for(int i = 0; i <= diff ; i++)
			{
				Days[i].SetActive(true);
			}
		}
		
		Reward();
	}

	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D)){
			Application.LoadLevel(LevelToLoad);
		}
		// Runs every frame, so the first scheduled call loads the level about six seconds after
		// the screen opens.
		Invoke("LoadLevel",6.0f);
	}
	void LoadLevel()
	{
		Application.LoadLevel(LevelToLoad);
	}
	void Reward()
	{
		int PetCoins = PlayerPrefs.GetInt("PetCoins");
		// A counter of 0 to 3 pays 50, 100, 150 or 200 coins, and 4 pays 300 XP and deletes the
		// streak keys so the next start seeds them again.
		if(PlayerPrefs.GetInt("DailyCounter") == 0)
		{
			
			PlayerPrefs.SetInt("PetCoins",PetCoins + 50);
			
			PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetInt("DailyCounter") == 1)
		{
			PlayerPrefs.SetInt("PetCoins",PetCoins + 100);
			PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetInt("DailyCounter") == 2)
		{
			PlayerPrefs.SetInt("PetCoins",PetCoins + 150);
			PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetInt("DailyCounter") == 3)
		{
			PlayerPrefs.SetInt("PetCoins",PetCoins + 200);
			PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetInt("DailyCounter") == 4)
		{
			PetLog.LogPetXp("PetXp",300);
			PlayerPrefs.DeleteKey("DaysDifference");
			PlayerPrefs.DeleteKey("SavedDate");
			PlayerPrefs.DeleteKey("DailyCounter");
		}
	}
	void CheckAndUnlockFreePet()
	{
		// Unlocks only the lowest index from 2 to 20 whose unlock key is still 0.
		for(int i = 2; i < 21 ; i ++)
		{
			if(PlayerPrefs.GetInt(i + "PetUnlock") == 0 )
			{
				PetLog.LogPetUnlockCount(i,"PetUnlock");
				Debug.Log("Pet unlocked " + i);
				break;
			}
		}
	}
}
