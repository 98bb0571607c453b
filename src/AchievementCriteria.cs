/*
 * Pairs an achievement's coin reward with event thresholds, all of which must be met in
 * PlayerPrefs before it counts as unlocked.
 */
using UnityEngine;

public class AchievementCriteria {

	public AchievementData[] myAchievementData;
	public int rewardCount;

	public AchievementCriteria(int _rewardCount,  AchievementData[] _myAchievementData)
	{
		myAchievementData = _myAchievementData;
		rewardCount = _rewardCount;
	}

	public bool IsUnlocked()
	{
		for(int i = 0; i < myAchievementData.Length; i++)
		{
			// A missing key reads as 0, so any positive count fails until that event has been
			// logged.
			if(PlayerPrefs.GetInt(myAchievementData[i].eventName) < myAchievementData[i].eventCount)
				return false;
		}

		return true;
			
	}

}
