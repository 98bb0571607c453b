/*
 * Forces a 1280x720 fullscreen landscape display, seeds the Tutorial preference, and tracks a
 * daily login streak in the PlayerPrefs keys SavedDay and Counter. A click on this object loads
 * LevelToLoad when a reward is due, and scene 1 otherwise.
 */
using UnityEngine;
using System;

public class ScreenOrrientation : MonoBehaviour 
{
	public int LevelToLoad;
	
	int savedDay;
	int diff;
	
	/// <summary>
	/// Captured once when the component is created, so every check in DailyReward uses the same
	/// moment.
	/// </summary>
	DateTime dd = DateTime.Now;
	
	bool ShowDailyReward = true;
	
	void Awake () 
	{
		Screen.SetResolution (1280, 720, true);
		Screen.orientation = ScreenOrientation.LandscapeRight;
	
		if(!PlayerPrefs.HasKey("Tutorial"))
		{
		PlayerPrefs.SetInt("Tutorial",1);
		}

		DailyReward();
	}
	
	void DailyReward()
	{
		if(PlayerPrefs.HasKey("SavedDay"))
		{
			savedDay = PlayerPrefs.GetInt("SavedDay");
		}
		else
		{
			PlayerPrefs.SetInt("SavedDay", -1);
			savedDay = -1;
			PlayerPrefs.Save();
		}
		
		if(savedDay == -1)
		{
			PlayerPrefs.SetInt("SavedDay", dd.DayOfYear);
			PlayerPrefs.SetInt("Counter", 0);
			PlayerPrefs.Save();
		}
		
		// On first run savedDay is still -1 here, so this branch runs with diff of at least 2 and
		// resets the counter; for example, day 40 gives diff 41.
		if(dd.DayOfYear > savedDay)
		{
			diff = dd.DayOfYear - savedDay;
			
			// Exactly one day later extends the streak, so saved day 40 and today 41 add 1 to
			// Counter. A longer gap resets the streak to 0, and a reward is shown in both cases.
			if(diff == 1)
			{
				PlayerPrefs.SetInt("SavedDay", dd.DayOfYear);
				PlayerPrefs.SetInt("Counter",PlayerPrefs.GetInt("Counter") + 1);
				PlayerPrefs.Save();
			}
			else
			{
				PlayerPrefs.SetInt("SavedDay", dd.DayOfYear);
				PlayerPrefs.SetInt("Counter", 0);
				PlayerPrefs.Save();
			}
			
			ShowDailyReward = true;
		}
		else if(savedDay == -1)
		{
			
			ShowDailyReward = true;
		}
		else if(dd.DayOfYear < savedDay)
		{
			// Back in time, unless the saved day was yesterday, the last day of the past year.
			bool nextDay = dd.AddDays(-1).DayOfYear == savedDay;
			PlayerPrefs.SetInt("SavedDay", dd.DayOfYear);
			PlayerPrefs.SetInt("Counter", nextDay ? PlayerPrefs.GetInt("Counter") + 1 : 0);
			PlayerPrefs.Save();
			ShowDailyReward = nextDay;
		}
		else
		{
			// Today is the saved day, so there is no reward and LoadLevel goes to scene 1.
			ShowDailyReward = false;
		}
		
	}
	void LoadLevel()
	{ 
		if(ShowDailyReward == true)
		{
		Application.LoadLevel (LevelToLoad);
		}
		else
		{
		Application.LoadLevel (1);
		}
	}
	
	public AudioClip[] array;
	void PlaySound (int i) {
		audio.PlayOneShot (array [i]);
	}
	void StopSound () {
		audio.Stop ();
	}
	
	void Update () {
		if (Utility.isClicked_2D (this.collider2D)) {
			LoadLevel();
		}
	}
}
