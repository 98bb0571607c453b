using System.Collections.Generic;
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
		SoundInit.AudioBegin = RoomOneCameraAnimCallForTutorial.EnableCameraScroll = false;
		new GameObject("GoogleAnalytics").AddComponent<GoogleAnalytics>();
	}

	protected static void Load(int level)
	{
		Application.LoadLevel(level);
		Host.Frame();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static List<string> Triggers(GameObject g) { return g.GetComponent<Animator>().Triggers; }
	protected static List<string> Triggers(string name) { return Triggers(Find(name)); }

	/// <summary>A touch that begins at one point, moves to another and is held there for the given time.</summary>
	protected static void Hold(Vector2 from, Vector2 to, float seconds)
	{
		Host.SetTouch(TouchPhase.Began, from);
		Host.Frame();
		Host.SetTouch(TouchPhase.Moved, to);
		Scenes.Run(seconds);
	}

	protected static void Release(Vector2 at)
	{
		Host.SetTouch(TouchPhase.Ended, at);
		Host.Frame();
	}

	/// <summary>The scene's spawner: a pet prefab for AppController.PetNumber, cloned by ActivatePetOnAwake.</summary>
	protected static GameObject PetPrefab(float size)
	{
		GameObject pet = Scenes.Button("Pet", 0, 0, size, Scenes.Prefabs);
		var spawner = Scenes.Obj("Spawner", 0, 0).AddComponent<ActivatePetOnAwake>();
		spawner.Pets = new GameObject[21];
		spawner.Pets[AppController.PetNumber] = pet;
		return pet;
	}

	/// <summary>An object named name holding, as child 0, an inactive loading screen with the given script.</summary>
	protected static T LoadingScreen<T>(string name = "LoadingScreen") where T : MonoBehaviour, new()
	{
		GameObject screen = Scenes.Button("Loading", 0, 0, 1, Scenes.Obj(name, 0, 0).transform, false);
		Scenes.Obj("AdMob", 0, 0).AddComponent<GoogleMobileAdsDemoScript>();
		return screen.AddComponent<T>();
	}
}
