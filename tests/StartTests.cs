using System;
using UnityEngine;
using Xunit;

public class StartTests : Game
{
	[Fact]
	public void FirstLaunchSetsLandscapeSeedsTheTutorialAndATapLoadsTheReward()
	{
		Load(0);
		Assert.Equal((1280, 720, ScreenOrientation.LandscapeRight), (Screen.width, Screen.height, Screen.orientation));
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
		Assert.Equal(DateTime.Now.DayOfYear, PlayerPrefs.GetInt("SavedDay"));
		Scenes.Tap(0, 0);
		Assert.Equal(2, Application.loadedLevel);
	}
}
