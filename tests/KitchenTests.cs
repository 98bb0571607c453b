/*
 * Runs the kitchen, level 8, where the pet eats food bought with the free or the paid button.
 * Kitchen builds the scene, wakes it and keeps the spawned pet's mouth in a static field, which
 * Eat uses to hand a fruit its trigger and bite messages. The tests then tap buttons, drag fruit
 * and read coins, XP, animator triggers and dialogues, up to the loading screen that goes back to
 * level 3.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KitchenTests : Game
{
	static GameObject mouth;

	/// <summary>The kitchen: the pet with its mouth, the free and paid food buttons, the celebration and loading screens.</summary>
	static LoadingScreenKitchen Kitchen()
	{
		Load(8);
		GameObject celebration = Scenes.Button("Celebration", 0, 0, 0, Scenes.Obj("CelebrationScreen", 0, 0).transform, false);
		celebration.AddComponent<CeleberaionAnimCall>();
		Scenes.Button("Cross", 5, 5, 1, celebration.transform).AddComponent<CelebrationCross>();
		var loading = LoadingScreen<LoadingScreenKitchen>();
		loading.Room1 = 3;
		loading.coins = Scenes.Obj("Coins", 0, 0, null, false);
		GameObject pet = PetPrefab(4);
		GameObject petMouth = Scenes.Button("Mouth", 0, 1, 1, pet.transform);
		petMouth.tag = "Mouth";
		// TargetCount is 2, and the first test expects EatDone only after both fruits are
		// finished.
		petMouth.AddComponent<FruitCountManage>().TargetCount = 2;
		Scenes.Obj("Open", 0, 1, petMouth.transform, false);
		var dialogues = Scenes.DialogueBox();
		dialogues.DialogueBoxPrefabs[DialogueBoxInstantiate.NotEnoughCoins] = Scenes.Dialogue("NotEnoughCoins");
		GameObject fruit = Scenes.Button("Fruit", 0, 0, 1, Scenes.Prefabs);
		fruit.tag = "Fruit";
		fruit.AddComponent<FruitEating>();
		var buttons = Scenes.Obj("FoodButtons", 0, 0).AddComponent<InstiantiateFoodBtns>();
		buttons.FreeFoodPos = new Vector3(-6, -4, 0);
		buttons.PaidFoodPos = new Vector3(6, -4, 0);
		buttons.FreeFoodBtn = new GameObject[1];
		buttons.PaidFoodBtn = new GameObject[1];
		for (int paid = 0; paid < 2; paid++)
		{
			var food = Scenes.Button("Food", 0, 0, 1, Scenes.Prefabs).AddComponent<InstantiateFood>();
			food.IsFreeFood = paid == 0;
			food.Food = fruit;
			// The first test finds two fruits after one tap, one for each of these two points.
			food.Pos = new[] { new Vector3(-4, -2, 0), new Vector3(4, -2, 0) };
			if (paid == 0) buttons.FreeFoodBtn[0] = food.gameObject; else buttons.PaidFoodBtn[0] = food.gameObject;
		}
		Scenes.Wake();
		// Child 0 of the spawned clone, not of the prefab, is the Mouth the fruit must touch, so
		// it is read after Wake.
		mouth = ActivatePetOnAwake.PetInstantiate.transform.GetChild(0).gameObject;
		return loading;
	}

	static void Eat(GameObject fruit, bool last)
	{
		// The fruit first stays in the mouth's trigger, then gets EatCompletion for a middle bite
		// or EatDone for its last.
		fruit.SendMessage("OnTriggerStay2D", mouth.collider2D);
		fruit.SendMessage(last ? "EatDone" : "EatCompletion");
	}

	[Fact]
	public void PaidFoodIsEatenBiteByBiteThenTheCelebrationAndTheLoadingScreenPayXpAndGoBack()
	{
		PlayerPrefs.SetInt("PetCoins", 20);
		var loading = Kitchen();
		Assert.Equal(new[] { "Eating" }, Triggers(ActivatePetOnAwake.PetInstantiate));
		Scenes.Tap(6, -4);
		// 20 coins less the 15 the paid food costs leaves 5.
		Assert.Equal(5, PlayerPrefs.GetInt("PetCoins"));
		Assert.True(AppController.PaidFoodChk);
		Assert.Null(Find("Food"));
		GameObject first = Find("Fruit");
		// Renaming the first fruit lets the next Find reach the second.
		first.name = "Eaten";
		GameObject second = Find("Fruit");
		Hold(new Vector2(-4, -2), new Vector2(0, 1), 0.1f);
		Release(new Vector2(0, 1));
		// The dragged fruit stays where it was released, on the mouth.
		Assert.Equal((0f, 1f), (first.transform.position.x, first.transform.position.y));
		Eat(first, false);
		Eat(first, false);
		Eat(first, true);
		Assert.Equal(new[] { "Eat1", "Eat2", "Eat3" }, Triggers(first));
		Host.Frame();
		// One finished fruit out of two is not enough for the pet's EatDone.
		Assert.DoesNotContain("EatDone", Triggers(ActivatePetOnAwake.PetInstantiate));
		Eat(second, true);
		Host.Frame();
		Assert.Contains("EatDone", Triggers(ActivatePetOnAwake.PetInstantiate));
		Scenes.Run(0.6f);
		GameObject celebration = Find("Celebration");
		Assert.Matches("^C[1-4]$", Triggers(celebration).Single());
		celebration.SendMessage("ActivateLoadingScreen");
		loading.gameObject.SendMessage("ActivateCoins");
		Assert.True(loading.coins.activeSelf);
		Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("PetFeed"), PlayerPrefs.GetInt("PetFeedPaid"), PlayerPrefs.GetInt("0PetFeedPaid")));
		Assert.Equal(16, PlayerPrefs.GetInt("PetXp"));
		loading.gameObject.SendMessage("LevelToLoad");
		Host.Frame();
		Assert.Equal(3, Application.loadedLevel);
	}

	// Free food costs nothing and earns no XP; paid food costs 15 coins and needs more than 15.
	[Theory]
	[InlineData(-6, 0, 0, "", 0)]
	[InlineData(6, 16, 1, "", 16)]
	[InlineData(6, 15, 15, "NotEnoughCoins", 0)]
	public void FoodIsFreeOrCostsFifteenCoins(int button, int coins, int coinsLeft, string dialogue, int xp)
	{
		PlayerPrefs.SetInt("PetCoins", coins);
		PlayerPrefs.SetInt("Achievement2", 1);
		var loading = Kitchen();
		Scenes.Tap(button, -4);
		Assert.Equal(coinsLeft, PlayerPrefs.GetInt("PetCoins"));
		Assert.Equal(dialogue, string.Concat(Scenes.Dialogues()));
		// A fruit appears and the food buttons vanish exactly when no dialogue opened.
		Assert.Equal(dialogue == "", Find("Fruit") && !Find("Food"));
		Assert.Equal(button < 0 ? 1 : 0, PlayerPrefs.GetInt("PetFeedFree"));
		loading.gameObject.SendMessage("ActivateCoins");
		Assert.Equal(xp, PlayerPrefs.GetInt("PetXp"));
	}

	[Fact]
	public void DraggedFruitIsBittenOncePerDropTheParticlesMatchTheFoodAndTheCrossClosesTheCelebration()
	{
		Kitchen();
		Scenes.Tap(-6, -4);
		GameObject particles = Scenes.Obj("Particles", 0, 0);
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<Renderer>();
		var material = particles.AddComponent<SetParticleMaterial>();
		material.FreeParticles = new Material();
		GameObject plate = Scenes.Button("Plate", 0, -6, 2);
		Scenes.Obj("Full", 0, -6, plate.transform);
		var apple = Scenes.Button("Apple", 6, 4, 1).AddComponent<FruitEat>();
		apple.Object = plate;
		apple.layerToDetect = -1;
		apple.Fruit = apple.gameObject;
		apple.Pet = Scenes.Button("Eater", 9, 9, 1);
		Scenes.Wake();
		// Free food was chosen, so the particles take the free material.
		Assert.Same(material.FreeParticles, particles.GetComponent<Renderer>().material);
		Hold(new Vector2(6, 4), new Vector2(0, -6), 0.1f);
		// While the apple is held over the plate its Full child is hidden, and after the second
		// drop it is shown again.
		Assert.False(plate.transform.GetChild(0).gameObject.activeSelf);
		Release(new Vector2(0, -6));
		Scenes.Run(0.3f);
		Hold(new Vector2(0, -6), new Vector2(0, -6), 0.1f);
		Release(new Vector2(0, -6));
		Assert.Equal(new[] { "Eat1", "Eat2" }, Triggers(apple.gameObject));
		Assert.Equal(new[] { "Eat", "Eat" }, Triggers(apple.Pet));
		Assert.True(plate.transform.GetChild(0).gameObject.activeSelf);
		GameObject.Find("CelebrationScreen").transform.GetChild(0).gameObject.SetActive(true);
		// While takingSS is set the cross ignores the tap; once it is cleared, the same tap plays
		// Tapped and, 0.6 seconds on, the celebration's Deactivate.
		FBShare.takingSS = true;
		Scenes.Tap(5, 5);
		FBShare.takingSS = false;
		Assert.Empty(Triggers("Cross"));
		Scenes.Tap(5, 5);
		Scenes.Run(0.6f);
		Assert.Equal(("Tapped", "Deactivate"), (Triggers("Cross").Single(), Triggers("Celebration").Last()));
	}
}
