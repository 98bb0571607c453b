/*
 * Checks the room map that level 1 opens once its camera has scrolled in. The tests check several
 * things: locked rooms open a price dialogue, and that dialogue blocks further taps on the map. A
 * room is bought when both coins and XP are enough, with coins checked first. A tap must begin and
 * end on a room without dragging. Finger drags move the camera only between the scroll event and
 * the chicken's deactivate message.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomMapTests : Game
{
	/// <summary>
	/// Taps on the map are ignored until the camera receives its scroll event, so each map test
	/// sends it first.
	/// </summary>
	static void OpenMap()
	{
		Load(1);
		Camera.main.gameObject.SendMessage("ActivateCamerScroll");
	}

	[Fact]
	public void ALockedRoomOpensItsDialogueBlocksTheMapAndUnlocksForCoinsThenLoads()
	{
		PlayerPrefs.SetInt("PetCoins", 2500);
		PlayerPrefs.SetInt("PetXp", 200);
		OpenMap();
		Scenes.Tap(0, 0);
		Assert.Equal(new[] { "RoomLockedTwo" }, Scenes.Dialogues());
		// Room one sits here, but the open dialogue keeps the map from loading it.
		Scenes.Tap(-4, 0);
		Assert.Equal(1, Application.loadedLevel);
		Scenes.Tap(-1, -3);
		Scenes.Run(0.6f);
		Assert.Equal(new[] { "RoomUnlocked" }, Scenes.Dialogues());
		// Coins fall from 2500 to 700, so buying room two costs 1800 after any achievement payout.
		Assert.Equal((700, 1, 1), (PlayerPrefs.GetInt("PetCoins"), PlayerPrefs.GetInt("2PetRooms"), PlayerPrefs.GetInt("13PetUnlock")));
		// The room's first child is hidden once the room is bought.
		Assert.False(Find("Room2").transform.GetChild(0).gameObject.activeSelf);
		Scenes.Tap(0, 0);
		// The bought room's tap now loads level 4.
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void RoomOneIsAlwaysOpenAndATapMustEndOnTheRoomWithoutADrag()
	{
		OpenMap();
		Assert.Equal(1, PlayerPrefs.GetInt("1PetRooms"));
		Host.SetTouch(TouchPhase.Began, new Vector2(-4, 0));
		Host.Frame();
		// Lifting the finger off the room, at (-4, 5), loads nothing.
		Host.SetTouch(TouchPhase.Ended, new Vector2(-4, 5));
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		// A drag that comes back onto the room before release still counts as a drag, so nothing
		// loads.
		Hold(new Vector2(-4, 0), new Vector2(-4, 4), 0.1f);
		Release(new Vector2(-4, 0));
		Assert.Equal(1, Application.loadedLevel);
		Scenes.Tap(-4, 0);
		Assert.Equal(3, Application.loadedLevel);
	}

	// Room 3 costs 3000 coins and 300 XP here, and its achievement pays 500; coins are checked before XP.
	[Theory]
	[InlineData(3000, 300, "RoomUnlocked", 500)]
	[InlineData(2999, 300, "NotEnoughCoins", 2999)]
	[InlineData(100, 0, "NotEnoughCoins", 100)]
	[InlineData(3000, 299, "NotEnoughXp", 3000)]
	public void UnlockingRoomThreeNeedsTheCoinsAndTheXp(int coins, int xp, string dialogue, int coinsLeft)
	{
		PlayerPrefs.SetInt("PetCoins", coins);
		PlayerPrefs.SetInt("PetXp", xp);
		OpenMap();
		Scenes.Tap(4, 0);
		Assert.Equal(new[] { "RoomLockedThree" }, Scenes.Dialogues());
		Scenes.Tap(-1, -3);
		Scenes.Run(0.6f);
		Assert.Equal(new[] { dialogue }, Scenes.Dialogues());
		Assert.Equal(coinsLeft, PlayerPrefs.GetInt("PetCoins"));
		Assert.Equal(dialogue == "RoomUnlocked", PlayerPrefs.GetInt("3PetRooms") == 1 && PlayerPrefs.GetInt("14PetUnlock") == 1);
	}

	[Fact]
	public void TheMapScrollsOnlyAfterTheCameraAnimationFollowingTheFingerAndStopsWhenTheChickenAnimationEnds()
	{
		Load(1);
		Transform camera = Camera.main.transform;
		Scenes.Button("Chicken", 9, 9, 1).AddComponent<AnimationCall>();
		Scenes.Wake();
		Scenes.Tap(0, 0);
		// Before the scroll event, a drag moves nothing and the tap opens no dialogue.
		Hold(new Vector2(1, 5), new Vector2(3, 5), 0.1f);
		Assert.Equal(0, camera.position.x);
		Assert.Empty(Scenes.Dialogues());
		camera.gameObject.SendMessage("ActivateCamerScroll");
		Hold(new Vector2(0, 5), new Vector2(2, 5), 0.1f);
		Host.SetTouch(TouchPhase.Moved, new Vector2(4, 5));
		Host.Frame();
		// The finger moves +4 from where it touched down, so the camera moves 4 the other way.
		Assert.Equal(-4, camera.position.x);
		Assert.Equal(0, Utility.getPositionVector2().x);
		Find("Chicken").SendMessage("DeactivateCollidersAndScrollScripts");
		Host.SetTouch(TouchPhase.Moved, new Vector2(6, 5));
		Host.Frame();
		// After the chicken's message, further finger moves no longer shift the camera.
		Assert.Equal(-4, camera.position.x);
		Assert.False(Find("Chicken").collider2D.enabled);
		Release(new Vector2(6, 5));
		// With the camera at -4, this tap at (0, 0) loads level 3, as the tap at room one's (-4,
		// 0) does with the camera at rest.
		Scenes.Tap(0, 0);
		Assert.Equal(3, Application.loadedLevel);
	}
}
