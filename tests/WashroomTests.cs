/*
 * Walks a full wash at level 7, reached after room two's level 4. The soap is rubbed long enough
 * to foam the pet. The shower is held until the dirt fades. The towel, enabled 1.6 s after the
 * shower ends, is dragged until it dries the pet and snaps back. After that the loading screen
 * pays coins, marks the pet washed and sets its state to 2. The pet prefab's children are used by
 * index: 0 Foam, 1 Foams, 2 Droplets, 3 Dirt.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WashroomTests : Game
{
	[Fact]
	public void SoapShowerAndTowelWashThePetInTheRoomItCameFromThenItIsPaidAndMarkedWashed()
	{
		// Tutorial stays on so the hand receives Shower and Towel triggers at each step.
		PlayerPrefs.SetInt("Tutorial", 1);
		// Entering through level 4 makes the washroom show room two's background.
		Load(4);
		Host.Frame();
		Load(7);
		var backgrounds = Scenes.Obj("Backgrounds", 0, 0).AddComponent<ActivateBgOfRooms>();
		backgrounds.WashRoomBgOne = Scenes.Obj("BgOne", 0, 0, backgrounds.transform);
		backgrounds.WashRoomBgTwo = Scenes.Obj("BgTwo", 0, 0, backgrounds.transform);
		backgrounds.WashRoomBgThree = Scenes.Obj("BgThree", 0, 0, backgrounds.transform);
		GameObject hand = Scenes.Button("Hand", 9, 9, 0.1f, Scenes.Prefabs);
		hand.tag = "HandTutorial";
		Scenes.Obj("Tutorial", 0, 0).AddComponent<PlayerPreff>().Hand = hand.transform;
		GameObject pet = PetPrefab(4);
		Scenes.Obj("Foam", 0, 0, pet.transform, false);
		GameObject foams = Scenes.Obj("Foams", 0, 0, pet.transform);
		Scenes.Button("FoamA", 0, 0, 0, foams.transform);
		Scenes.Button("FoamB", 0, 0, 0, foams.transform);
		Scenes.Button("Droplets", 0, 0, 0, pet.transform, false);
		Scenes.Obj("Dirt", 0, 0, pet.transform, false).AddComponent<SpriteRenderer>();
		GameObject brush = Scenes.Button("Brush", -6, 4, 1);
		var soap = Scenes.Button("Soap", -6, 0, 1).AddComponent<SoapDragFunctionality>();
		// A layer mask of -1 lets the drag detect every layer.
		soap.layerToDetect = -1;
		soap.Brush = brush;
		soap.Foam = Scenes.Obj("SoapFoam", 0, 0);
		var shower = Scenes.Button("Shower", 6, 0, 1).AddComponent<ShowerTouchScript>();
		Scenes.Obj("Water", 0, 0, shower.transform, false);
		GameObject towel = Scenes.Button("Towel", 6, -4, 1);
		towel.collider2D.enabled = false;
		towel.AddComponent<SpriteRenderer>();
		Scenes.Obj("TowelInHand", 0, 0, towel.transform, false);
		Scenes.Obj("TowelFolded", 0, 0, towel.transform);
		towel.AddComponent<TowelTouchScript>();
		var drag = towel.AddComponent<TowelDragFunctionality>();
		drag.layerToDetect = -1;
		shower.Towel = towel;
		var loading = LoadingScreen<LoadingScreenWashroom>();
		drag.LoadingScreen = loading.gameObject;
		loading.Level2Load = 8;
		loading.coins = Scenes.Obj("Coins", 0, 0, null, false);
		Scenes.Wake();
		GameObject spawned = ActivatePetOnAwake.PetInstantiate;
		Assert.True(backgrounds.WashRoomBgTwo.activeSelf && !backgrounds.WashRoomBgOne.activeSelf && !backgrounds.WashRoomBgThree.activeSelf);
		Assert.Equal(new[] { "Washing" }, Triggers(spawned));
		// A 3.9 s rub is not enough, yet 0.3 s more on a second drag is, so the test expects
		// rubbing time to add up across drags.
		Hold(new Vector2(-6, 0), new Vector2(0, 0), 3.9f);
		Release(new Vector2(0, 0));
		Assert.True(soap.gameObject.activeSelf);
		Hold(new Vector2(-6, 0), new Vector2(0, 0), 0.3f);
		Release(new Vector2(0, 0));
		Assert.False(soap.gameObject.activeSelf || soap.Foam.activeSelf);
		// Child 0, Foam, is shown on the pet.
		Assert.True(spawned.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(("ActivateShower", "FoamOn", "Shower"), (Triggers(brush).Last(), Triggers("FoamA").Last(), Triggers("Hand").Last()));
		Hold(new Vector2(6, 0), new Vector2(6, 0), 5.1f);
		// Holding the shower past 5 s fades the dirt sprite, child 3, to zero alpha.
		Assert.True(spawned.transform.GetChild(3).gameObject.GetComponent<SpriteRenderer>().color.a <= 0);
		Release(new Vector2(6, 0));
		Assert.Equal(("WashDone", "FoamOff", "Towel"), (Triggers(spawned).Last(), Triggers("FoamB").Last(), Triggers("Hand").Last()));
		// Child 2, Droplets, appears once the shower is released.
		Assert.True(spawned.transform.GetChild(2).gameObject.activeSelf);
		Assert.False(towel.collider2D.enabled);
		Scenes.Run(1.6f);
		// The towel only becomes usable 1.6 s after the shower, which then turns off.
		Assert.True(towel.collider2D.enabled && !shower.collider2D.enabled);
		Hold(new Vector2(6, -4), new Vector2(1, 1), 4.1f);
		// While held, the towel's sprite hides and its TowelInHand child shows.
		Assert.False(towel.GetComponent<SpriteRenderer>().enabled);
		Assert.True(towel.transform.GetChild(0).gameObject.activeSelf);
		Release(new Vector2(1, 1));
		// Released, the towel returns to its start at (6, -4) and the droplets clear.
		Assert.Equal((6f, -4f), (towel.transform.position.x, towel.transform.position.y));
		Assert.True(towel.GetComponent<SpriteRenderer>().enabled);
		Assert.False(spawned.transform.GetChild(2).gameObject.activeSelf);
		Scenes.Run(3.1f);
		// The loading screen is active about three seconds after drying.
		Assert.True(loading.gameObject.activeSelf);
		loading.gameObject.SendMessage("ActivateCoins");
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("PetWash"), PlayerPrefs.GetInt("0PetWash")));
		// The wash pays between 600 and 619 coins.
		Assert.InRange(PlayerPrefs.GetInt("PetCoins"), 600, 619);
		loading.gameObject.SendMessage("LevelToLoad");
		Host.Frame();
		Assert.Equal((8, 2), (Application.loadedLevel, PlayerPrefs.GetInt("0State")));
	}
}
