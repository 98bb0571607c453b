// The start: Unity's part, done with the stand-in engine. It loads scene 0, runs frames and taps as a player
// would, and prints each step from the game's own state.
using System;
using System.Linq;
using UnityEngine;

// Set before the first frame: a pending LoadLevel takes its name from SceneNames and builds the
// scene through BuildScene.
Host.SceneNames = Scenes.Names;
Host.BuildScene = Scenes.Build;

void Show(string step)
{
	Console.WriteLine("== " + step);
	Console.WriteLine("   level " + Application.loadedLevel + " (" + Application.loadedLevelName + ")");
	string[] keys = { "Tutorial", "SavedDay", "Counter", "PetCoins", "PetXp", "1PetRooms", "0PetUnlock", "3PetUnlock" };
	Console.WriteLine("   prefs " + string.Join(", ", keys.Where(PlayerPrefs.HasKey).Select(k => k + "=" + PlayerPrefs.GetInt(k))));
	if (Host.Labels.Count > 0) Console.WriteLine("   drawn " + string.Join(", ", Host.Labels));
	Console.WriteLine("   dialogues [" + string.Join(", ", Scenes.Dialogues()) + "]");
}

// LoadLevel waits for the end of a frame: the first frame builds scene 0, and only the second runs
// its scripts' Start and Update.
Application.LoadLevel(0);
Host.Frame();
Host.Frame();
Show("start screen");
Console.WriteLine("   screen " + Screen.width + "x" + Screen.height + " " + Screen.orientation);

Scenes.Tap(0, 0);
Host.Frame();
Show("tapped: daily reward");
var reward = GameObject.Find("DailyReward").GetComponent<GetDateChangedLogic>();
Console.WriteLine("   days lit [" + string.Join(", ", reward.Days.Where(d => d.activeSelf).Select(d => d.name)) + "]");

Scenes.Run(6.5f);
Show("6 s later: room map");
// Child 0 of each tile is its Locked image, built inactive; an active one means the room is still
// locked.
Console.WriteLine("   rooms [" + string.Join(", ", new[] { 1, 2, 3 }.Select(r => GameObject.Find("Room" + r))
	.Select(g => g.name + (g.transform.GetChild(0).gameObject.activeSelf ? " locked" : " open"))) + "]");
Camera.main.gameObject.SendMessage("ActivateCamerScroll");

// Tiles sit at x = room * 4 - 8, and a tap is offset by the camera's position, so with the camera
// at x 0, (0, 0) hits Room2.
Scenes.Tap(0, 0);
Show("tapped locked room 2");

Scenes.Tap(3, 3);
Scenes.Run(0.6f);
Show("tapped the dialogue's cross");

Scenes.Tap(-4, 0);
Host.Frame();
Show("tapped room 1");
// In room one the pets are Pet0 to Pet3; Substring(3) of Pet0 gives 0, read as the key 0PetUnlock.
Console.WriteLine("   pets [" + string.Join(", ", Enumerable.Range(0, 4).Select(p => GameObject.Find("Pet" + p).GetComponent<Animator>())
	.Select(a => a.gameObject.name + " " + string.Join("/", a.Triggers) + (PlayerPrefs.GetInt(a.gameObject.name.Substring(3) + "PetUnlock") == 1 ? "" : " locked"))) + "]");

// Pet n sits at x = n * 3 - 5, so -5 is Pet0.
Scenes.Tap(-5, 0);
// The window is built inactive and Find skips inactive objects, so this is null unless a script
// has opened it.
GameObject window = GameObject.Find("LoadingWindow");
Show("tapped pet 0");
Console.WriteLine("   loading window " + (window ? "open, to level " + window.GetComponent<LoadingScreenLevelToLoad>().Level2Load : "closed"));

window.SendMessage("LevelToLoad");
Host.Frame();
Show("the loading window's LevelToLoad event");
