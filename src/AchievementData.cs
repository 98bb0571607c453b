/*
 * One requirement: a PlayerPrefs key name and the minimum integer value stored under it.
 */
using UnityEngine;

public class AchievementData {

	public string eventName;
	public int eventCount;

	public AchievementData(string _eventName,int _eventCount)
	{
		eventName = _eventName;
		eventCount = _eventCount;
	}
}
