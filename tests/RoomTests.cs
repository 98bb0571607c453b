/*
 * Checks room one at level 3, whose pets react to taps according to each pet's saved "State". A
 * tapped pet sets AppController.PetNumber and opens the loading window. The window's Level2Load
 * picks the next level: 6 for a sick pet, 10 for a cured one, 7 for one due a wash. Locked pets
 * open a price dialogue, and from it they are bought with coins or points, or the player is sent
 * to the in-app level. Room one's camera only scrolls after its own scroll event.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : Game
{
	/// <summary>
	/// Returns null when no loading window exists, which is how the tests check that a tap opened
	/// nothing.
	/// </summary>
	static LoadingScreenLevelToLoad Window() { return Find("LoadingWindow")?.GetComponent<LoadingScreenLevelToLoad>(); }

	[Fact]
	public void ASickPetTappedOpensTheLoadingWindowWhichLoadsItsMedicalLevel()
	{
		Load(3);
		Host.Frame();
		Scenes.Tap(-2, 0);
		Assert.Equal(1, AppController.PetNumber);
		Assert.Equal(6, Window().Level2Load);
		// The tapped pet also gets the Attention trigger.
		Assert.Contains("Attention", Find("Pet1").GetComponent<Animator>().Triggers);
		Window().gameObject.SendMessage("LevelToLoad");
		Host.Frame();
		Assert.Equal("MedicalRoom", Application.loadedLevelName);
	}

	// The map's scroll event does not carry into room one, which scrolls after its own.
	[Fact]
	public void RoomOnesCameraScrollsAfterItsOwnEvent()
	{
		Load(1);
		Camera.main.gameObject.SendMessage("ActivateCamerScroll");
		Load(3);
		Transform camera = Camera.main.transform;
		// This drag comes before room one's own event, so the camera stays at 0.
		Hold(new Vector2(0, 5), new Vector2(2, 5), 0.1f);
		Assert.Equal(0, camera.position.x);
		camera.gameObject.SendMessage("ActivateCamerScroll");
		Hold(new Vector2(0, 5), new Vector2(2, 5), 0.1f);
		// A 2-unit drag moves the camera 2 the other way.
		Assert.Equal(-2, camera.position.x);
	}

	[Fact]
	public void ACuredPetGoesToPlayThenAfterFiveSecondsToTheWashroom()
	{
		PlayerPrefs.SetInt("0State", 1);
		PlayerPrefs.SetInt("1State", 1);
		Load(3);
		Scenes.Tap(-5, 0);
		// Pet 0, tapped while cured (state 1), is sent to the play level 10.
		Assert.Equal(10, Window().Level2Load);
		Scenes.Run(5.1f);
		// After five seconds only the untapped cured pet, Pet1, moves on to washing.
		Assert.Contains("Washing", Find("Pet1").GetComponent<Animator>().Triggers);
		Assert.DoesNotContain("Washing", Find("Pet0").GetComponent<Animator>().Triggers);
		// Touch on the room is re-enabled before the second tap.
		AppController.RoomTouchEnable = true;
		Scenes.Tap(-2, 0);
		// Tapping the washing pet now sends it to level 7.
		Assert.Equal(7, Window().Level2Load);
	}

	[Fact]
	public void AWashedPetDrawsANewStateEveryTenSeconds()
	{
		PlayerPrefs.SetInt("0State", 2);
		Load(3);
		Host.Frame();
		// A stored state of 2 is replaced by a new draw in the range 0 to 2.
		Assert.InRange(PlayerPrefs.GetInt("0State"), 0, 2);
		PlayerPrefs.SetInt("0State", 0);
		Scenes.Run(10.1f);
		// The test expects BeSad on Pet0 after the ten-second draw, once its state has been set to
		// 0.
		Assert.Contains("BeSad", Find("Pet0").GetComponent<Animator>().Triggers);
	}

	[Fact]
	public void ALockedPetOpensItsPriceDialogueAndBlocksTheRoom()
	{
		Load(3);
		Assert.Equal("Lock", Find("Pet3").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite.name);
		Scenes.Tap(4, 0);
		Assert.Equal(new[] { "PetLocked2500" }, Scenes.Dialogues());
		// The dialogue clears DialogueBgTouch, and the next tap on pet 0 therefore opens no
		// loading window.
		Assert.False(AppController.DialogueBgTouch);
		Scenes.Tap(-5, 0);
		Assert.Null(Window());
		Scenes.Tap(3, -3);
		Scenes.Run(0.6f);
		Assert.Equal(13, Application.loadedLevel);
		// The dialogue's button at (3, -3) leads to level 13 and records pet 3 in
		// SaveLevelNoForInApp.
		Assert.Equal(3, AppController.SaveLevelNoForInApp);
	}

	// Pet 3 costs 2500 coins or 10 points, and its room must be unlocked.
	[Theory]
	[InlineData(-3, 2500, 0, true, "PetUnlocked", 0, 0)]
	[InlineData(-3, 2499, 0, true, "NotEnoughCoins", 2499, 0)]
	[InlineData(-3, 2500, 0, false, "RoomLocked", 2500, 0)]
	[InlineData(0, 0, 10, true, "PetUnlocked", 0, 0)]
	[InlineData(0, 0, 9, true, "NotEnoughFbFriends", 0, 9)]
	[InlineData(0, 0, 10, false, "RoomLocked", 0, 10)]
	public void ALockedPetUnlocksForCoinsOrPointsOnlyInAnUnlockedRoom(int button, int coins, int points, bool roomOpen, string dialogue, int coinsLeft, int pointsLeft)
	{
		PlayerPrefs.SetInt("PetCoins", coins);
		PlayerPrefs.SetInt("PetFBPoints", points);
		if (roomOpen) PlayerPrefs.SetInt("1PetRooms", 1);
		Load(3);
		Scenes.Tap(4, 0);
		Scenes.Tap(button, -3);
		Scenes.Run(0.6f);
		Assert.Equal(new[] { dialogue }, Scenes.Dialogues());
		Assert.Equal((coinsLeft, pointsLeft), (PlayerPrefs.GetInt("PetCoins"), PlayerPrefs.GetInt("PetFBPoints")));
		bool unlocked = dialogue == "PetUnlocked";
		Assert.Equal(unlocked, PlayerPrefs.GetInt("3PetUnlock") == 1);
		// A bought pet's lock sprite becomes "Medical".
		Assert.Equal(unlocked ? "Medical" : "Lock", Find("Pet3").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite.name);
	}
}
