/*
 * Builds a medical level 6 by hand to check that the tutorial hand is spawned, moved through its
 * triggers, and gone once the tutorial is done. A second test covers the music and sounds. The
 * music object survives scene loads until DestroyMusic removes it. Sounds play only while
 * AppController.SoundChk is on, apart from the next-level clip. Backgrounds are picked one at a
 * time. Loading screens load their set level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialAndSoundTests : Game
{
	/// <summary>
	/// Rebuilds the scene on each call, so calling it again after TutorialDone shows what a fresh
	/// scene does with the saved "Tutorial" value.
	/// </summary>
	static GameObject Tutorial()
	{
		Load(6);
		GameObject hand = Scenes.Button("Hand", 0, 0, 0.1f, Scenes.Prefabs);
		hand.tag = "HandTutorial";
		var spawn = Scenes.Obj("Tutorial", 0, 0).AddComponent<PlayerPreff>();
		spawn.Hand = hand.transform;
		spawn.x = 2;
		spawn.y = 3;
		Scenes.Obj("Tuts", 0, 0).AddComponent<ActivateTutorialOnAwake>().TutsPrefab = new[] { "Tut0", "Tut1" }.Select(t => Scenes.Obj(t, 0, 0, Scenes.Prefabs).transform).ToArray();
		GameObject vet = Scenes.Obj("Vet", 0, 0);
		vet.AddComponent<ActivateMed>();
		vet.AddComponent<PlayerPreffMedical>();
		vet.AddComponent<RoomOneCameraAnimCallForTutorial>();
		Scenes.Obj("Capsules", 0, 0, Scenes.Obj("Medicine", 0, 0).transform, false);
		Scenes.Wake();
		Host.Frame();
		return vet;
	}

	[Fact]
	public void TheTutorialHandShowsAndIsLedUntilTheTutorialIsDone()
	{
		PlayerPrefs.SetInt("Tutorial", 1);
		AppController.PetNumber = 1;
		GameObject vet = Tutorial();
		// The hand is placed at the x and y set on PlayerPreff.
		Assert.Equal((2f, 3f), (Find("Hand").transform.position.x, Find("Hand").transform.position.y));
		// With PetNumber 1 the second tutorial prefab, Tut1, is the one placed.
		Assert.Equal((-2.2671f, 4.0457f), (Find("Tut1").transform.position.x, Find("Tut1").transform.position.y));
		vet.SendMessage("MedicalDone");
		vet.SendMessage("DeactivateHandTutorial");
		// The hand gets Medicine when treatment ends, then Disappear.
		Assert.Equal(new[] { "Medicine", "Disappear" }, Triggers("Hand"));
		vet.SendMessage("ActivateCamerScroll");
		Assert.True(RoomOneCameraAnimCallForTutorial.EnableCameraScroll);
		vet.SendMessage("TutorialDone");
		Tutorial();
		Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
		// With "Tutorial" now 0, the rebuilt scene spawns no hand.
		Assert.False(Find("Hand"));
	}

	[Fact]
	public void TheMusicIsKeptAcrossScenesOnceUntilDestroyedAndSoundsFollowTheSetting()
	{
		Load(0);
		GameObject music = Find("GamePlayM");
		Load(0);
		Assert.Same(music, Find("GamePlayM"));
		Assert.True(music.audio.isPlaying);
		// Loading level 0 again keeps the same playing music object and does not start it a second
		// time.
		Assert.Equal(1, Host.Records.Count(r => r == "Play GamePlayM"));
		Load(12);
		var sounds = Scenes.Obj("Sounds", 0, 0);
		sounds.AddComponent<AudioSource>();
		sounds.AddComponent<Audio>().array = new[] { new AudioClip { name = "Bark" } };
		sounds.AddComponent<LoadNeextLevel>().array = new[] { new AudioClip { name = "Next" } };
		var backgrounds = Scenes.Obj("Backgrounds", 0, 0).AddComponent<RandomBGImage>();
		backgrounds.Bg = Enumerable.Range(0, 5).Select(i => Scenes.Obj("Bg" + i, 0, 0, backgrounds.transform, false)).ToArray();
		Scenes.Obj("Stop", 0, 0).AddComponent<DestroyMusic>();
		Scenes.Wake();
		Assert.False(music);
		Assert.False(SoundInit.AudioBegin);
		// Exactly one of the five backgrounds is active.
		Assert.Single(backgrounds.Bg, b => b.activeSelf);
		AppController.SoundChk = false;
		sounds.SendMessage("PlaySound", 0);
		Utility.SoundPollInitCall();
		// With sound off, the Audio clip and playSound() are skipped, but LoadNeextLevel still
		// plays its clip.
		Assert.Equal(new[] { "PlayOneShot Next" }, Host.Records.Where(r => r.StartsWith("PlayOneShot") || r == "playSound()"));
		AppController.SoundChk = true;
		sounds.SendMessage("PlaySound", 0);
		Utility.SoundPollInitCall();
		Assert.Equal(new[] { "PlayOneShot Bark", "PlayOneShot Next", "playSound()" }, Host.Records.TakeLast(3));
		sounds.SendMessage("LevelToLoad");
		Host.Frame();
		Assert.Equal(14, Application.loadedLevel);
		var loading = Scenes.Button("Loading", 0, 0, 1).AddComponent<LoadingScreen>();
		loading.LevelToLoadd = 1;
		Scenes.Wake();
		loading.gameObject.SendMessage("Rand");
		// Rand sets the animator's integer within 1 to 3.
		Assert.InRange(loading.GetComponent<Animator>().GetInteger("Rand"), 1, 3);
		loading.gameObject.SendMessage("LevelToLoad");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}
}
