/*
 * Checks how achievements are earned and shown in level 9, through taps and a drag on room
 * objects, pet events logged through PetLog, and the room's visibility and mouth triggers. Each
 * result is read back from PlayerPrefs, animator triggers and the labels the host records. Load
 * does not clear PlayerPrefs, so a reload within one test still sees what an earlier part earned.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AchievementTests : Game
{
	[Fact]
	public void RoomObjectsAreLoggedAndTheirAchievementIsPaidOnceShownCountedAndUngreyed()
	{
		Load(9);
		for (int i = 0; i < 5; i++) Scenes.Button("Toy" + i, i * 2 - 6, 4, 1).AddComponent<ObjectsInteractiveFunctionality>().ObjectNo = i;
		Scenes.Button("Lamp", 6, 4, 1).AddComponent<RoomLampOnOff>().ObjectNo = 5;
		var ball = Scenes.Button("Ball", 0, -4, 1).AddComponent<DragFunctionality>();
		ball.ObjectNo = 6;
		ball.layerToDetect = -1;
		Scenes.Wake();
		// x runs from -6 to 6 in steps of 2; the toys sit at i*2-6, that is -6 to 2, and the lamp
		// at 6, so each is tapped once.
		for (int x = -6; x <= 6; x += 2) Scenes.Tap(x, 4);
		Assert.Equal(new[] { "Tapped" }, Triggers("Toy4"));
		Assert.False(Find("Lamp").GetComponent<Animator>().GetBool("LampOn"));
		// After these taps the achievement is still 0, and it turns 1 only once the ball is
		// dragged as well.
		Assert.Equal(0, PlayerPrefs.GetInt("Achievement13"));
		Hold(new Vector2(0, -4), new Vector2(2, -3), 0.1f);
		Release(new Vector2(2, -3));
		Assert.Equal((2f, -3f), (ball.transform.position.x, ball.transform.position.y));
		Assert.Equal((1, 1, 200), (PlayerPrefs.GetInt("Achievement13"), PlayerPrefs.GetInt("AchievementCount"), PlayerPrefs.GetInt("PetCoins")));
		Assert.Equal(new[] { "Active" }, Triggers("AchievementBox"));
		// A second lamp tap lights the lamp and lifts the counter to 2, while the count and the
		// 200 coins stay put, so the achievement is paid once.
		Scenes.Tap(6, 4);
		Assert.True(Find("Lamp").GetComponent<Animator>().GetBool("LampOn"));
		Assert.Equal((2, 1, 200), (PlayerPrefs.GetInt("5PetRoomObjects"), PlayerPrefs.GetInt("AchievementCount"), PlayerPrefs.GetInt("PetCoins")));
		// Badge 13 was earned above and hides its grey child, while badge 14 was not and keeps its
		// grey child shown.
		Load(9);
		foreach (int no in new[] { 13, 14 })
		{
			var badge = Scenes.Obj("Badge" + no, 0, 0).AddComponent<AchievemntUnlocking>();
			badge.achievementNo = no;
			badge.achievemntGrey = Scenes.Obj("Grey", 0, 0, badge.transform);
		}
		Scenes.Wake();
		Assert.Equal(new[] { false, true }, new[] { "Badge13", "Badge14" }.Select(b => Find(b).transform.GetChild(0).gameObject.activeSelf));
	}

	[Fact]
	public void AnAchievementOfSeveralCountersWaitsForAllAndTheTwentiethEarnsEntryTwenty()
	{
		Load(9);
		for (int pet = 0; pet < 6; pet++) PetLog.LogPetEvent(pet, "PetCure");
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("Achievement4"), PlayerPrefs.GetInt("Achievement0")));
		PetLog.LogPetEvent(6, "PetCure");
		Assert.Equal((1, 600), (PlayerPrefs.GetInt("Achievement4"), PlayerPrefs.GetInt("PetCoins")));
		for (int i = 5; i < 19; i++) PlayerPrefs.SetInt("Achievement" + i, 1);
		PlayerPrefs.SetInt("AchievementCount", 19);
		PetLog.LogPetPlay("Nothing");
		Assert.Equal(0, PlayerPrefs.GetInt("Achievement20"));
		PetLog.LogPetXp("PetXp", 5000);
		// 5000 XP earns entry 19 and takes the count from 19 to 20, which earns entry 20 and a
		// count of 21; coins go from 600 to 2600.
		Assert.Equal((1, 1, 21), (PlayerPrefs.GetInt("Achievement19"), PlayerPrefs.GetInt("Achievement20"), PlayerPrefs.GetInt("AchievementCount")));
		Assert.Equal(2600, PlayerPrefs.GetInt("PetCoins"));
	}

	[Fact]
	public void VisibilityPlaysThePetAndSeedsAndTheFirstSoapPayCoinsShownOnScreen()
	{
		AppController.Coins = 0;
		PlayerPrefs.SetInt("Coins", 100); // saved by an earlier launch
		Load(9);
		var visible = Scenes.Obj("Screen", 0, 0).AddComponent<RoomOnVisible>();
		visible.Pet = Scenes.Obj("Dog", 0, 0);
		visible.Pet.AddComponent<AudioSource>();
		GameObject mouth = Scenes.Obj("Mouth", 0, 0, Scenes.Button("Bird", 0, 0, 1).transform);
		mouth.AddComponent<OnTrigger>();
		Scenes.Wake();
		Host.Frame();
		visible.gameObject.SendMessage("OnBecameVisible");
		Assert.True(visible.Pet.audio.isPlaying);
		visible.gameObject.SendMessage("OnBecameInvisible");
		Assert.False(visible.Pet.audio.isPlaying);
		foreach (string thing in new[] { "Sead", "Soap", "Soap" }) mouth.SendMessage("OnTriggerEnter2D", Scenes.Button(thing, 9, 9, 1).collider2D);
		Host.Frame();
		// Only 25 is added to the 100 saved, though three things entered the mouth, and the label
		// shows the same sum.
		Assert.Equal((125, 125), (AppController.Coins, PlayerPrefs.GetInt("Coins")));
		Assert.Contains("Coins: 125", Host.Labels);
		Assert.Equal(new[] { "Eat", "Wash", "Wash" }, Triggers("Bird"));
	}
}
