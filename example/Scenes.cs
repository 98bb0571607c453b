// The host's part of the start: the scenes in build order, each built when LoadLevel asks for it from plain
// GameObjects with the game's own scripts and the fields that the scene would set. No scene files, no art.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static readonly string[] Names =
	{
		"StartScreen", "RoomSelection", "DailyReward", "RoomOne", "RoomTwo", "RoomThree", "MedicalRoom", "Washroom",
		"Kitchen", "Achievements", "PetPlay", "Credits", "Settings", "InApp", "NextLevel",
	};

	static List<GameObject> toWake = new List<GameObject>();
	static Transform prefabs;

	/// <summary>The inactive holder of the scene's prefabs: they are never woken, their clones are.</summary>
	public static Transform Prefabs { get { return prefabs ? prefabs : prefabs = Obj("Prefabs", 0, 0, null, false).transform; } }

	/// <summary>Builds scene n, then activates its objects, which wakes their scripts.</summary>
	public static void Build(int n)
	{
		GameObject camera = Obj("Main Camera", 0, 0);
		camera.transform.position = new Vector3(0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		GameObject box = Obj("AchievementBox", 0, 0);
		box.AddComponent<Animator>();
		box.AddComponent<AudioSource>();
		box.AddComponent<AchievemntDialogueBox>();
		if (n == 0) StartScreen();
		if (n == 1) RoomMap(camera);
		if (n == 2) DailyReward();
		if (n >= 3 && n <= 5) Room(n, camera);
		Wake();
	}

	/// <summary>Activates the objects built since the last call, children first, then the roots, which wakes their
	/// scripts: so each prefab is whole before a script clones it.</summary>
	public static void Wake()
	{
		foreach (GameObject g in toWake.OrderBy(g => g.transform.parent is null).ToArray()) g.SetActive(true);
		toWake.Clear();
	}

	/// <summary>A tap as a player gives it: the touch begins, then ends, a frame each.</summary>
	public static void Tap(float x, float y)
	{
		Host.SetTouch(TouchPhase.Began, new Vector2(x, y));
		Host.Frame();
		Host.SetTouch(TouchPhase.Ended, new Vector2(x, y));
		Host.Frame();
	}

	public static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.1f) Host.Frame();
	}

	/// <summary>A new object, inactive until the scene is built; woken then unless active is false.</summary>
	public static GameObject Obj(string name, float x, float y, Transform parent = null, bool active = true)
	{
		var g = new GameObject(name);
		g.SetActive(false);
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, y, 0);
		if (active) toWake.Add(g);
		return g;
	}

	/// <summary>An object with a collider of the given size and an Animator, as the game's buttons have.</summary>
	public static GameObject Button(string name, float x, float y, float size, Transform parent = null, bool active = true)
	{
		GameObject g = Obj(name, x, y, parent, active);
		g.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
		g.AddComponent<Animator>();
		g.AddComponent<AudioSource>();
		return g;
	}

	static void StartScreen()
	{
		Obj("GoogleAnalytics", 0, 0).AddComponent<GoogleAnalytics>();
		Obj("GamePlayedCount", 0, 0).AddComponent<GamePlayedCount>();
		GameObject music = Obj("GamePlayM", 0, 0);
		music.AddComponent<AudioSource>();
		music.AddComponent<SoundInit>();
		Button("StartScreen", 0, 0, 20).AddComponent<ScreenOrrientation>().LevelToLoad = 2;
	}

	static void DailyReward()
	{
		var reward = Button("DailyReward", 0, 0, 20).AddComponent<GetDateChangedLogic>();
		reward.LevelToLoad = 1;
		reward.Days = new GameObject[5];
		for (int i = 0; i < 5; i++) reward.Days[i] = Obj("Day" + (i + 1), i - 2, 0, reward.transform, false);
		Obj("CoinGui", 0, 0).AddComponent<CoinGui>();
		Obj("ExpGui", 0, 0).AddComponent<ExpGui>();
	}

	/// <summary>The scene's DialogueBox, its prefab slots empty until the scene fills those it opens.</summary>
	public static DialogueBoxInstantiate DialogueBox()
	{
		var dialogues = Obj("DialogueBox", 0, 0).AddComponent<DialogueBoxInstantiate>();
		dialogues.DialogueBoxPrefabs = new GameObject[20];
		return dialogues;
	}

	/// <summary>The names of the dialogues open: DialogueBoxInstantiate parents each to the main camera.</summary>
	public static string[] Dialogues()
	{
		Transform camera = Camera.main.transform;
		return Enumerable.Range(0, camera.childCount).Select(i => camera.GetChild(i).gameObject.name).ToArray();
	}

	/// <summary>A dialogue prefab: its root, with a cross that closes it.</summary>
	public static GameObject Dialogue(string name)
	{
		GameObject dialogue = Obj(name, 0, 0, Prefabs);
		dialogue.AddComponent<Animator>();
		Button("Cross", 3, 3, 1, dialogue.transform).AddComponent<DialogueCrossBtn>();
		return dialogue;
	}

	static void RoomMap(GameObject camera)
	{
		camera.AddComponent<MoveCameraHorizontal>();
		camera.AddComponent<CameraAnimCall>();
		GameObject notEnoughCoins = Dialogue("NotEnoughCoins"), notEnoughXp = Dialogue("NotEnoughXp"), unlocked = Dialogue("RoomUnlocked");
		var dialogues = DialogueBox();
		for (int room = 2; room <= 3; room++)
		{
			GameObject locked = Dialogue(room == 2 ? "RoomLockedTwo" : "RoomLockedThree");
			var unlock = Button("Unlock", -1, -3, 1, locked.transform).AddComponent<DialogueBoxRoomUnlocked>();
			unlock.TargetCoins = room * 1000;
			unlock.TargetXp = room * 100;
			unlock.NotEnoughCoinsDialogue = notEnoughCoins;
			unlock.NotEnoughXpDialogue = notEnoughXp;
			unlock.RoomUnlockedDialogue = unlocked;
			dialogues.DialogueBoxPrefabs[room == 2 ? DialogueBoxInstantiate.RoomLockedTwo : DialogueBoxInstantiate.RoomLockedThree] = locked;
		}
		for (int room = 1; room <= 3; room++)
		{
			var tile = Button("Room" + room, room * 4 - 8, 0, 3).AddComponent<RoomSelection>();
			tile.roomNo = room;
			tile.sceneNo = room + 2;
			tile.lockedImage = Obj("Locked", 0, 0, tile.transform, false);
			tile.dialogueBox = dialogues.gameObject;
		}
	}

	static void Room(int n, GameObject camera)
	{
		camera.AddComponent<MoveCameraHorizontal>();
		if (n == 3) camera.AddComponent<RoomOneCameraAnimCallForTutorial>();
		else camera.AddComponent<CameraAnimCall>();
		Obj("RoomNo", 0, 0).AddComponent<SaveRoomNoForBathrooomBG>();
		var dialogues = DialogueBox();
		GameObject window = Button("LoadingWindow", 0, 0, 1, null, false);
		window.AddComponent<LoadingScreenLevelToLoad>();
		for (int locked = 0; locked < 2; locked++)
		{
			GameObject dialogue = Dialogue(locked == 0 ? "PetLocked2500" : "PetLocked5000");
			int price = locked == 0 ? 2500 : 5000;
			var coins = Button("UnlockWithCoins", -3, -3, 1, dialogue.transform).AddComponent<PetRoomUnlockWthCoin>();
			coins.TargetPrice = price;
			coins.DialogeBox = dialogues.gameObject;
			var points = Button("UnlockWithPoints", 0, -3, 1, dialogue.transform).AddComponent<PetRoomUnlockWthFBPoints>();
			points.TargetPrice = price / 250;
			points.DialogeBox = dialogues.gameObject;
			Button("UnlockAll", 3, -3, 1, dialogue.transform).AddComponent<PetRoomUnlockAll>();
			dialogues.DialogueBoxPrefabs[locked == 0 ? DialogueBoxInstantiate.PetLocked2500 : DialogueBoxInstantiate.PetLocked5000] = dialogue;
		}
		dialogues.DialogueBoxPrefabs[DialogueBoxInstantiate.PetUnlocked] = Dialogue("PetUnlocked");
		dialogues.DialogueBoxPrefabs[DialogueBoxInstantiate.RoomLocked] = Dialogue("RoomLocked");
		dialogues.DialogueBoxPrefabs[DialogueBoxInstantiate.NotEnoughCoins] = Dialogue("NotEnoughCoins");
		dialogues.DialogueBoxPrefabs[DialogueBoxInstantiate.NotEnoughFbFriends] = Dialogue("NotEnoughFbFriends");
		for (int pet = 0; pet < 4; pet++)
		{
			var select = Button("Pet" + (pet + n * 7 - 21), pet * 3 - 5, 0, 2).AddComponent<TouchSelectPet>();
			select.PetNo = pet + n * 7 - 21;
			select.MedicalLevelNo = 6;
			select.WashroomLevelNo = 7;
			select.LoadingWindow = window;
			select.DialogeBox = dialogues.gameObject;
			select.PetNeedsMedical = Obj("PetNeedsMedical", 0, 1, select.transform);
			select.PetNeedsMedical.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "Medical" };
			select.LockImage = new Sprite { name = "Lock" };
		}
	}
}
