/*
 * Drives the medical scene, level 6, where each test builds pets, tools and an inactive Medicine
 * group, wakes the scene, then treats by taps, drags and the messages animations would send.
 * Several treatments, once done, show the capsules. Swallowed capsules lead to the medical loading
 * screen, which pays coins and XP and loads level 3. The washroom loading screen is checked
 * against the same pay ranges by pet group.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MedicalTests : Game
{
	[Fact]
	public void ATreatedPetTakesThreeCapsulesThenIsPaidMarkedCuredAndSentBack()
	{
		Load(6);
		GameObject pet = PetPrefab(4);
		pet.AddComponent<ActivateMed>();
		GameObject mouth = Scenes.Button("Mouth", 0, 1, 1, pet.transform);
		mouth.tag = "Mouth";
		Scenes.Button("Wound", 1, 0, 1, pet.transform).AddComponent<TouchHeal>();
		// The capsules start inactive under Medicine, and MedicalDone is expected to show them.
		GameObject capsules = Scenes.Obj("Capsules", 0, -4, Scenes.Obj("Medicine", 0, 0).transform, false);
		for (int i = 0; i < 3; i++)
		{
			GameObject capsule = Scenes.Button("Capsule" + i, i * 2 - 2, -4, 1, capsules.transform);
			capsule.tag = "Capsule";
			capsule.AddComponent<Rigidbody2D>();
			capsule.AddComponent<MedEating>();
		}
		Scenes.Obj("MedEatingDone", 0, 0).AddComponent<MedEatingDone>();
		var loading = LoadingScreen<LoadingScreenMedical>();
		loading.Level2Load = 3;
		loading.coins = Scenes.Obj("Coins", 0, 0, loading.transform, false);
		Scenes.Wake();
		GameObject spawned = ActivatePetOnAwake.PetInstantiate;
		Assert.Equal(new[] { "Treatment" }, Triggers(spawned));
		// Five taps on the wound are expected to end the treatment animation with PlayNothing.
		for (int i = 0; i < 5; i++) Scenes.Tap(1, 0);
		Assert.Contains("PlayNothing", Triggers(spawned));
		spawned.SendMessage("MedicalDone");
		Assert.True(capsules.activeSelf);
		Hold(new Vector2(-2, -4), new Vector2(0, 1), 0.1f);
		Release(new Vector2(0, 1));
		Assert.Equal((0f, 1f), (Find("Capsule0").transform.position.x, Find("Capsule0").transform.position.y));
		// Each of the three capsules meets the spawned pet's mouth, child 0 of the clone, before
		// EatingDone is expected.
		for (int i = 0; i < 3; i++) Find("Capsule" + i).SendMessage("OnTriggerStay2D", spawned.transform.GetChild(0).gameObject.collider2D);
		Host.Frame();
		Assert.Contains("EatingDone", Triggers(spawned));
		Scenes.Run(2.1f);
		Assert.True(loading.gameObject.activeSelf);
		loading.gameObject.SendMessage("ActivateCoins");
		// With PetRemoveAds unset, the medical screen shows an AdMob interstitial and sets
		// chartBoostMainMenu.
		Assert.Contains("AdMob ShowInterstitial", Host.Records);
		Assert.True(loading.coins.activeSelf && AppController.chartBoostMainMenu);
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("PetCure"), PlayerPrefs.GetInt("0PetCure")));
		Assert.InRange(PlayerPrefs.GetInt("PetCoins"), 600, 619);
		Assert.InRange(PlayerPrefs.GetInt("PetXp"), 20, 21);
		loading.gameObject.SendMessage("LevelToLoad");
		Host.Frame();
		// 0State, keyed by pet 0, reads 1 after the return to level 3.
		Assert.Equal((3, 1), (Application.loadedLevel, PlayerPrefs.GetInt("0State")));
	}

	// The medical and washroom loading screens pay by pet group.
	[Theory]
	[InlineData(6, 500, 519, 20, 21)]
	[InlineData(7, 600, 649, 22, 24)]
	[InlineData(20, 700, 749, 30, 34)]
	public void TheLoadingScreensPayCoinsAndXpByPetGroup(int pet, int minCoins, int maxCoins, int minXp, int maxXp)
	{
		AppController.PetNumber = pet;
		PlayerPrefs.SetInt("PetRemoveAds", 1);
		PlayerPrefs.SetInt("Achievement0", 1);
		PlayerPrefs.SetInt("Achievement1", 1);
		Load(6);
		var medical = LoadingScreen<LoadingScreenMedical>();
		var wash = LoadingScreen<LoadingScreenWashroom>("Washing");
		medical.coins = wash.coins = Scenes.Obj("Coins", 0, 0);
		Scenes.Wake();
		foreach (MonoBehaviour screen in new MonoBehaviour[] { medical, wash })
		{
			// Coins and XP go back to 0 before each screen, so each range measures that screen's
			// payment alone.
			PlayerPrefs.SetInt("PetCoins", 0);
			PlayerPrefs.SetInt("PetXp", 0);
			screen.gameObject.SendMessage("ActivateCoins");
			Assert.InRange(PlayerPrefs.GetInt("PetCoins"), minCoins, maxCoins);
			Assert.InRange(PlayerPrefs.GetInt("PetXp"), minXp, maxXp);
		}
		// With PetRemoveAds set, neither screen records an interstitial or any show call.
		Assert.DoesNotContain(Host.Records, r => r.Contains("Interstitial") || r.Contains("show"));
	}

	[Fact]
	public void TheDogsEarTakesFourDropsThenTheBandageTreatsItAndTheMedicineShows()
	{
		Load(6);
		GameObject drop = Scenes.Button("Drop", 0, 0, 0.2f, Scenes.Prefabs);
		drop.tag = "Drop";
		GameObject dropper = Scenes.Button("Dropper", -4, 0, 1);
		var drops = dropper.AddComponent<DropperFunctionality>();
		drops.Prefaab = drop;
		drops.layerToDetect = -1;
		Scenes.Obj("Tip", -4, -1, dropper.transform);
		GameObject ear = Scenes.Button("Ear", 4, 0, 1);
		ear.tag = "DogEar";
		var onEar = ear.AddComponent<DogMedicalOnTrigger>();
		onEar.Dropper = dropper;
		var bandage = Scenes.Button("Bandage", 0, -4, 1).AddComponent<DogmedicalBandageDrag>();
		bandage.layerToDetect = -1;
		bandage.Object = Scenes.Button("Dog", 0, 4, 1);
		onEar.Bandage = bandage.gameObject;
		bandage.Object.AddComponent<DogMedicalOver>();
		GameObject capsules = Scenes.Obj("Capsules", 0, 0, Scenes.Obj("Medicine", 0, 0).transform, false);
		Scenes.Wake();
		// The touch begins on the dropper and stays down while the four drops are made and taken.
		Host.SetTouch(TouchPhase.Began, new Vector2(-4, 0));
		Host.Frame();
		for (int i = 0; i < 4; i++)
		{
			// Each pass finds a new drop, which the ear destroys on contact, and the two seconds
			// then let the next one appear.
			GameObject made = Find("Drop");
			ear.SendMessage("OnTriggerEnter2D", made.collider2D);
			Assert.False(made);
			Scenes.Run(2);
		}
		// Releasing after four drops treats the ear, turns off its collider, puts the dropper away
		// and brings in the bandage.
		Release(new Vector2(-4, 0));
		Assert.Contains("TreatEar", Triggers(ear));
		Assert.False(ear.collider2D.enabled);
		Assert.Equal(("DeactivateDropper", "ActiveOnScreen"), (Triggers(dropper).Last(), Triggers(bandage.gameObject).Last()));
		Hold(new Vector2(0, -4), new Vector2(0, 4), 0.1f);
		Release(new Vector2(0, 4));
		// Dropping the bandage on the dog plays Treatment1 and hides the bandage.
		Assert.Equal(new[] { "Treatment1" }, Triggers("Dog"));
		Assert.False(bandage.gameObject.activeSelf);
		Find("Dog").SendMessage("DogTreatmentDone");
		Assert.True(capsules.activeSelf);
	}

	[Fact]
	public void TheTapTreatmentsFinishAfterTheirStepsAndTheToolsToggleAndDrag()
	{
		Load(6);
		AppController.BearMedicalHappyAnimation = 10; // left by a first treatment in this launch
		GameObject pet = Scenes.Button("Bear", 0, 4, 1);
		var bear = Scenes.Button("BearWound", -4, 0, 1).AddComponent<BearMedical>();
		bear.pet = pet;
		Scenes.Button("Spider", 0, 0, 1).AddComponent<SpiderMedicalTreatment>();
		GameObject medicine = Scenes.Obj("Capsules", 0, 0, Scenes.Obj("Medicine", 0, 0).transform, false);
		GameObject bird = Scenes.Button("Bird", 4, 0, 1, Scenes.Button("BirdRoot", 8, 8, 1).transform);
		var stitch = bird.AddComponent<YellowBirdTreatment>();
		stitch.Bandage = Scenes.Button("BirdBandage", 9, 9, 1);
		stitch.Needle = Scenes.Button("Needle", 9, 9, 1);
		stitch.Stitches = Enumerable.Range(0, 7).Select(i => Scenes.Obj("Stitch" + i, 0, 0, null, false)).ToArray();
		foreach (float y in new[] { -4f, 4f })
		{
			var drag = Scenes.Button("Bandage", 8, y, 1, stitch.Bandage.transform).AddComponent<DogmedicalBandageDrag>();
			drag.Object = bird;
			drag.layerToDetect = -1;
		}
		Scenes.Button("Lamp", 0, -4, 1).AddComponent<IntractiveFunctionalityMedical>();
		Scenes.Button("Tool", 4, -4, 1).AddComponent<DragFunctionalityMedical>().layerToDetect = -1;
		Scenes.Wake();
		Scenes.Tap(-4, 0);
		Assert.Equal(new[] { "Pop" }, Triggers(bear.gameObject));
		// Nine happy animations leave the pet untouched even after half a second, and the tenth
		// brings TreatmentDone.
		for (int i = 0; i < 9; i++) bear.gameObject.SendMessage("PlayHappyAnimation");
		Scenes.Run(0.5f);
		Assert.Empty(Triggers(pet));
		bear.gameObject.SendMessage("PlayHappyAnimation");
		Host.Frame();
		Assert.Equal(new[] { "TreatmentDone" }, Triggers(pet));
		// Seven rounds of two taps, each closed by AllowClick, are expected to give exactly
		// Treatment1 to Treatment6.
		for (int i = 0; i < 7; i++) { Scenes.Tap(0, 0); Scenes.Tap(0, 0); Find("Spider").SendMessage("AllowClick"); }
		Assert.Equal(Enumerable.Range(1, 6).Select(i => "Treatment" + i), Triggers("Spider"));
		Find("Spider").SendMessage("MedicalDone");
		Assert.True(medicine.activeSelf);
		// Eight taps on the bird show all seven stitches, with seven needle triggers, and bring
		// the bandage in.
		for (int i = 0; i < 8; i++) Scenes.Tap(4, 0);
		Assert.True(stitch.Stitches.All(s => s.activeSelf));
		Assert.Equal(Enumerable.Range(0, 7).Select(i => "Needle" + i), Triggers(stitch.Needle));
		Assert.Contains("In", Triggers(stitch.Bandage));
		// Both bandage pieces are dragged onto the bird, after which the stitches hide again and
		// the bird plays Treatment1 twice, then Done.
		foreach (float y in new[] { -4f, 4f })
		{
			Hold(new Vector2(8, y), new Vector2(4, 0), 0.1f);
			Release(new Vector2(4, 0));
		}
		Host.Frame();
		Assert.True(stitch.Stitches.All(s => !s.activeSelf));
		Assert.Equal(new[] { "Treatment1", "Treatment1", "Done" }, Triggers(bird));
		bird.SendMessage("TreatmentDone");
		Assert.Equal(new[] { "AfterTreatment" }, Triggers("BirdRoot"));
		for (int i = 0; i < 3; i++) Scenes.Tap(0, -4);
		// The lamp toggles on each tap, starting with Off.
		Assert.Equal(new[] { "Off", "On", "Off" }, Triggers("Lamp"));
		Hold(new Vector2(4, -4), new Vector2(2, -3), 0.1f);
		Assert.Equal((2f, -3f), (Find("Tool").transform.position.x, Find("Tool").transform.position.y));
	}
}
