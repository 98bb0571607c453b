/*
 * Drives pet play, level 10. PetPlay builds 21 pets, two browse buttons, a belly to tap and pet
 * 5's lock with its coin, point and unlock-all buttons, then wakes the scene. The tests browse,
 * tap and unlock, then read the pet placed at x 0, enabled voices, triggers, recorded sound calls,
 * dialogues and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PetPlayTests : Game
{
	static GameObject[] pets;

	/// <summary>Pet play: 21 pets with the browse buttons, a tappable belly, and pet 5's lock with its unlock buttons.</summary>
	static void PetPlay()
	{
		Load(10);
		var dialogues = Scenes.DialogueBox();
		// Each name is read as a static field of DialogueBoxInstantiate, whose int value is that
		// dialogue's slot in DialogueBoxPrefabs.
		foreach (string name in new[] { "PetUnlocked", "RoomLocked", "NotEnoughCoins", "NotEnoughFbFriends" })
			dialogues.DialogueBoxPrefabs[(int)typeof(DialogueBoxInstantiate).GetField(name).GetValue(null)] = Scenes.Dialogue(name);
		// All pets start at x 3, so one found at x 0 was placed there by the scene's scripts.
		pets = Enumerable.Range(0, 21).Select(i => Scenes.Obj("Play" + i, 3, 0)).ToArray();
		foreach (GameObject pet in pets) Scenes.Obj("Voice", 0, 0, pet.transform).AddComponent<AudioSource>();
		for (int b = 0; b < 2; b++)
		{
			// Button 0 sits at x -6 and button 1 at x 6.
			var button = Scenes.Button("Browse" + b, b * 12 - 6, -4, 1).AddComponent<PetSelectButton>();
			button.BtnNo = b;
			button.Pets = pets;
		}
		var belly = Scenes.Button("Belly", 0, 4, 1).AddComponent<TapAnimations>();
		belly.Pet = Scenes.Button("Body", 9, 9, 1);
		belly.PetBodyPartNo = 1;
		belly.MinRandValue = 1;
		belly.MaxRandValue = 4;
		belly.array = new[] { new AudioClip { name = "Giggle" } };
		belly.gameObject.AddComponent<AudioPetplay>().array = belly.array;
		GameObject lockRoot = Scenes.Obj("Lock5", 0, 0);
		lockRoot.AddComponent<PetPLayLockedUnlocked>().PetNo = 5;
		// Open is expected to stay hidden until pet 5 is unlocked.
		Scenes.Obj("Open", 0, 0, lockRoot.transform);
		GameObject locked = Scenes.Obj("Closed", 0, 0, lockRoot.transform);
		var coins = Scenes.Button("Coins", -3, -2, 1, locked.transform).AddComponent<PetPlayUnlockWthCoin>();
		coins.TargetPrice = 2500;
		coins.DialogeBox = dialogues.gameObject;
		var points = Scenes.Button("Points", 0, -2, 1, locked.transform).AddComponent<PetPlayUnlockWthFBPoints>();
		points.TargetPrice = 10;
		points.DialogeBox = dialogues.gameObject;
		Scenes.Button("All", 3, -2, 1, locked.transform).AddComponent<PetPlayUnlockAll>();
		Scenes.Wake();
	}

	[Fact]
	public void TheChosenPetIsBrowsedPlayedWithAndALockedOneUnlocked()
	{
		AppController.PetNumber = 3;
		PlayerPrefs.SetInt("PetCoins", 2500);
		PlayerPrefs.SetInt("1PetRooms", 1);
		PetPlay();
		Assert.Equal("Play3", pets.Single(p => p.transform.position.x == 0).name);
		Scenes.Tap(6, -4);
		Scenes.Tap(6, -4);
		Scenes.Tap(-6, -4);
		// From pet 3, two taps right and one left end on Play4, the only pet whose voice is
		// enabled.
		Assert.Equal("Play4", pets.Single(p => p.transform.position.x == 0 && p.transform.GetChild(0).gameObject.audio.enabled).name);
		Assert.Equal(1, pets.Count(p => p.transform.GetChild(0).gameObject.audio.enabled));
		Scenes.Tap(0, 4);
		Assert.Equal(1, PlayerPrefs.GetInt("PetPlay"));
		Assert.Equal("Tapped", Triggers("Body")[0]);
		Assert.Matches("^Action[1-3]$", Triggers("Body")[1]);
		// The body is set back to Idle before the second tap, which adds another Action trigger.
		Find("Body").GetComponent<Animator>().Play("Idle");
		Scenes.Tap(0, 4);
		Assert.Matches("^Action[1-3]$", Triggers("Body")[2]);
		Find("Belly").SendMessage("PlaySound", 0);
		// Playing a sound stops the belly's source first, then plays the clip once.
		Assert.Equal(new[] { "Stop Belly", "PlayOneShot Giggle" }, Host.Records.TakeLast(2));
		Assert.False(Find("Open"));
		Scenes.Tap(-3, -2);
		Assert.Equal(200, PlayerPrefs.GetInt("PetCoins"));
		Assert.True(Find("Open") && PlayerPrefs.GetInt("5PetUnlock") == 1);
		Assert.Equal(new[] { "PetUnlocked" }, Scenes.Dialogues());
		Scenes.Tap(6, -4);
		Assert.Equal("Play4", pets.Single(p => p.transform.position.x == 0).name);
	}

	// Pet 5 costs 2500 coins or 10 points, in room 1.
	[Theory]
	[InlineData(-3, 2499, 10, true, "NotEnoughCoins")]
	[InlineData(-3, 2500, 0, false, "RoomLocked")]
	[InlineData(0, 2500, 9, true, "NotEnoughFbFriends")]
	[InlineData(0, 0, 10, false, "RoomLocked")]
	[InlineData(0, 0, 10, true, "PetUnlocked")]
	public void ALockedPetInPlayUnlocksForCoinsOrPointsOnlyInAnUnlockedRoom(int button, int coins, int points, bool roomOpen, string dialogue)
	{
		PlayerPrefs.SetInt("PetCoins", coins);
		PlayerPrefs.SetInt("PetFBPoints", points);
		if (roomOpen) PlayerPrefs.SetInt("1PetRooms", 1);
		PetPlay();
		Scenes.Tap(button, -2);
		Assert.Equal(new[] { dialogue }, Scenes.Dialogues());
		// Only the unlocking row spends anything: its points fall to 0 and 5PetUnlock is set,
		// while coins stay as given in every row.
		bool paid = dialogue == "PetUnlocked";
		Assert.Equal((paid ? 0 : points, paid, coins), (PlayerPrefs.GetInt("PetFBPoints"), PlayerPrefs.GetInt("5PetUnlock") == 1, PlayerPrefs.GetInt("PetCoins")));
	}

	[Fact]
	public void UnlockAllOpensTheInAppScene()
	{
		PetPlay();
		Scenes.Tap(3, -2);
		Scenes.Run(0.6f);
		// The in-app scene is 13, and 10, the pet play level, is saved for it.
		Assert.Equal((13, 10), (Application.loadedLevel, AppController.SaveLevelNoForInApp));
	}
}
