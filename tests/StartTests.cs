/*
 * Checks the start flow, where level 0 sets the screen and updates the daily streak kept in
 * "Counter" and "SavedDay". A tap from level 0 then leads to the reward level 2 or straight to the
 * map, level 1. Level 2 pays coins by streak tier, pays XP and clears the streak on the fifth day,
 * and loads the map after about six seconds. GetDate is a day-of-month counterpart using
 * "SavedDate" and "DailyCounter".
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : Game
{
	/// <summary>
	/// Day of the year, matching what the start scene saves in "SavedDay".
	/// </summary>
	static int Today { get { return DateTime.Now.DayOfYear; } }

	[Fact]
	public void FirstLaunchSetsLandscapeSeedsTheTutorialAndATapLoadsTheReward()
	{
		Load(0);
		Assert.Equal((1280, 720, ScreenOrientation.LandscapeRight), (Screen.width, Screen.height, Screen.orientation));
		Assert.Equal((1, Today, 0), (PlayerPrefs.GetInt("Tutorial"), PlayerPrefs.GetInt("SavedDay"), PlayerPrefs.GetInt("Counter")));
		Scenes.Tap(0, 0);
		Assert.Equal(2, Application.loadedLevel);
	}

	// Days since the saved day: next day, a gap, the same day, and a saved day later in the year (a new year).
	[Theory]
	[InlineData(1, 3, 2)]
	[InlineData(3, 0, 2)]
	[InlineData(0, 2, 1)]
	[InlineData(-5, 0, 1)]
	public void TheStreakRisesOnTheNextDayAndRestartsAfterAGapOrANewYear(int daysSince, int counter, int level)
	{
		PlayerPrefs.SetInt("Tutorial", 0);
		PlayerPrefs.SetInt("SavedDay", Today - daysSince);
		PlayerPrefs.SetInt("Counter", 2);
		Load(0);
		Assert.Equal((0, Today, counter), (PlayerPrefs.GetInt("Tutorial"), PlayerPrefs.GetInt("SavedDay"), PlayerPrefs.GetInt("Counter")));
		Scenes.Tap(0, 0);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void TheRewardLightsTheStreakDrawsTheCoinsAndATapLoadsTheMap()
	{
		PlayerPrefs.SetInt("Counter", 1);
		Load(2);
		Host.Frame();
		var reward = Find("DailyReward").GetComponent<GetDateChangedLogic>();
		// A counter of 1 lights the first two of the five days.
		Assert.Equal(new[] { true, true, false, false, false }, reward.Days.Select(d => d.activeSelf));
		Assert.Contains("Coins: 100", Host.Labels);
		Scenes.Tap(0, 0);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData(0, 50, 0)]
	[InlineData(2, 150, 0)]
	[InlineData(3, 200, 0)]
	[InlineData(4, 0, 300)]
	public void EachDayOfTheStreakPaysItsTierAndTheFifthClearsItThenTheMapLoadsAfterSixSeconds(int counter, int coins, int xp)
	{
		PlayerPrefs.SetInt("Counter", counter);
		PlayerPrefs.SetInt("SavedDay", Today);
		Load(2);
		Assert.Equal((coins, xp), (PlayerPrefs.GetInt("PetCoins"), PlayerPrefs.GetInt("PetXp")));
		Assert.Equal(counter < 4, PlayerPrefs.HasKey("Counter") && PlayerPrefs.HasKey("SavedDay"));
		// The map is still not loaded at 5.8 s but is by 6.2 s.
		Scenes.Run(5.8f);
		Assert.Equal(2, Application.loadedLevel);
		Scenes.Run(0.4f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheDayOfMonthTwinLightsTheDaysSinceTheSavedDateAndPaysTheTier()
	{
		int day = DateTime.Now.Day;
		// The saved date is placed two days back, or at day 28 early in the month.
		PlayerPrefs.SetInt("SavedDate", day > 14 ? day - 2 : 28);
		PlayerPrefs.SetInt("DaysDifference", 1);
		PlayerPrefs.SetInt("DailyCounter", 1);
		Load(9);
		var reward = Scenes.Button("Reward", 0, 0, 20).AddComponent<GetDate>();
		reward.Days = Enumerable.Range(0, 5).Select(i => Scenes.Obj("Day" + i, 0, 0, reward.transform, false)).ToArray();
		Scenes.Wake();
		Host.Frame();
		Assert.Equal(new[] { true, true, true, false, false }, reward.Days.Select(d => d.activeSelf));
		// The counter moves from 1 to 2, and 150 coins are paid, the same as the level 2 tier for
		// a counter of 2.
		Assert.Equal((2, 150), (PlayerPrefs.GetInt("DailyCounter"), PlayerPrefs.GetInt("PetCoins")));
	}
}
