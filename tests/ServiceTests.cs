/*
 * Checks the service hooks through the records the host keeps of ad, analytics, notification and
 * link calls. Ads are cached on wake and shown at most once per trigger. Analytics log the screen
 * and the games-played count. The daily notification is scheduled only when the PushNotification
 * setting is on. Credit buttons open their links unless a dialogue holds the background.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ServiceTests : Game
{
	/// <summary>
	/// Rebuilds kitchen level 9 with its loading screen and a ChartBoostCall, then runs one frame,
	/// so each call starts from a fresh scene.
	/// </summary>
	static LoadingScreenKitchen Ads()
	{
		Load(9);
		var loading = LoadingScreen<LoadingScreenKitchen>();
		Scenes.Obj("Ads", 0, 0).AddComponent<ChartBoostCall>();
		Scenes.Wake();
		Host.Frame();
		return loading;
	}

	[Fact]
	public void AdsAreCachedAndShownOnceEachAndNoneOnceRemoved()
	{
		AppController.chartBoostMainMenu = true;
		var loading = Ads();
		// With the main-menu flag set, the main-menu ad is shown and re-cached straight away, and
		// the flag is cleared.
		Assert.Equal(new[] { "Chartboost cache MainMenu", "Chartboost cache GameLoopEnd", "Chartboost show MainMenu", "Chartboost cache MainMenu" }, Host.Records);
		Assert.False(AppController.chartBoostMainMenu);
		Host.Records.Clear();
		loading.gameObject.SendMessage("ActivateCoins");
		loading.gameObject.SendMessage("ActivateCoins");
		loading.gameObject.SendMessage("LevelToLoad");
		// Two ActivateCoins messages still give a single show of each ad, and the main-menu flag
		// is raised again.
		Assert.Equal(new[] { "Chartboost show GameLoopEnd", "AdMob ShowInterstitial", "Chartboost cache GameLoopEnd" }, Host.Records);
		Assert.True(AppController.chartBoostMainMenu);
		PlayerPrefs.SetInt("PetRemoveAds", 1);
		ChartboostSDK.Chartboost.cached.Clear();
		Host.Records.Clear();
		// Once PetRemoveAds is 1, neither caching nor showing is recorded, even with the ad cache
		// emptied.
		Ads().gameObject.SendMessage("ActivateCoins");
		Assert.Empty(Host.Records);
		Assert.True(AppController.chartBoostMainMenu);
	}

	[Fact]
	public void AnalyticsHearOfScreensAndGamesPlayedAndPurchaseStateIsKept()
	{
		Load(9);
		Scenes.Obj("Screen", 0, 0).AddComponent<GAScreenLog>().screenName = "Kitchen";
		Scenes.Obj("Count", 0, 0).AddComponent<GamePlayedCount>();
		Scenes.Wake();
		Host.Frame();
		// A fresh count stores and reports 1 game played.
		Assert.Equal(new[] { "generateGAScreenView(Kitchen)", "generateGAEvent(UX,GamePlayed,1,)" }, Host.Records);
		Assert.Equal((1, 0, 1, 0), (PlayerPrefs.GetInt("GamePlayed"), PlayerPrefs.GetInt("GamePurchased"), AppController.gamePlayed, AppController.isPurchased));
		PlayerPrefs.SetInt("GamePlayed", 7);
		PlayerPrefs.SetInt("GamePurchased", 1);
		Load(9);
		Scenes.Obj("Count", 0, 0).AddComponent<GamePlayedCount>();
		Scenes.Wake();
		Host.Frame();
		// A stored count of 7 is reported and copied into AppController as 7.
		Assert.Equal("generateGAEvent(UX,GamePlayed,7,)", Host.Records.Last());
		Assert.Equal((7, 1), (AppController.gamePlayed, AppController.isPurchased));
	}

	[Fact]
	public void TheDailyNotificationIsSetUpOnlyWhenSwitchedOn()
	{
		string[] lines = { "a", "b", "c", "d", "e" };
		for (int on = 0; on < 2; on++)
		{
			PlayerPrefs.SetInt("PushNotification", on);
			Load(9);
			Scenes.Obj("Notify", 0, 0).AddComponent<example>().Content = lines;
			Scenes.Wake();
		}
		// Only the switched-on pass of the loop, with on = 1, schedules a notice, and its text is
		// one of the given lines.
		string notice = Host.Records.Single(r => r.StartsWith("Notify "));
		Assert.Contains(notice.Split(": ")[1], lines);
		Assert.True(Find("_testObj"));
	}

	[Fact]
	public void EachCreditOpensItsMembersPageUnlessADialogueIsOpen()
	{
		Load(11);
		for (int no = 0; no < 9; no++) Scenes.Button("Member" + no, no * 2 - 8, 0, 1).AddComponent<TouchLinkden>().BtnNo = no;
		Scenes.Wake();
		AppController.DialogueBgTouch = false;
		// This tap, on member 4, is ignored while DialogueBgTouch is false.
		Scenes.Tap(0, 0);
		AppController.DialogueBgTouch = true;
		for (int no = 0; no < 9; no++) Scenes.Tap(no * 2 - 8, 0);
		Assert.Equal(9, Host.Records.Where(r => r.StartsWith("OpenURL http")).Distinct().Count());
		// Nine records in all means the blocked tap added none, and each member opens a different
		// link.
		Assert.Equal(9, Host.Records.Count);
	}
}
