using ChartboostSDK;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new run: engine, PlayerPrefs, ads and the game's shared state as at launch.</summary>
public abstract class Game
{
	protected Game()
	{
		Host.Reset();
		Chartboost.cached.Clear();
		Host.SceneNames = Scenes.Names;
		Host.BuildScene = Scenes.Build;
		AppController.DialogueBgTouch = AppController.RoomTouchEnable = AppController.SoundChk = true;
		AppController.chartBoostMainMenu = AppController.PaidFoodChk = false;
		AppController.PetNumber = 0;
		SoundInit.AudioBegin = false;
		new GameObject("GoogleAnalytics").AddComponent<GoogleAnalytics>();
	}

	protected static void Load(int level)
	{
		Application.LoadLevel(level);
		Host.Frame();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
}
