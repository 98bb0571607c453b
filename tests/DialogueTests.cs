/*
 * Taps each dialogue button in level 9 and reads the platform calls, scene and flags it leaves
 * behind. The cross destroys its box, quit and later both quit, rate saves RateUs and opens the
 * store page, and the store button goes to level 13 while remembering level 9.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DialogueTests : Game
{
	[Fact]
	public void EachDialogueButtonClosesQuitsRatesOrOpensTheStore()
	{
		Load(9);
		GameObject box = Scenes.Obj("Box", 0, 0);
		Scenes.Button("Cross", 0, 0, 1, box.transform).AddComponent<DialogueCrossBtn>();
		Scenes.Button("Quit", -4, 0, 1).AddComponent<DialogueQuit>();
		Scenes.Button("Later", -4, 4, 1).AddComponent<RateUsDialogue>();
		Scenes.Button("Rate", 0, 4, 1).AddComponent<RateUsDialogue>().btnNo = 1;
		Scenes.Button("Buy", 4, 0, 1).AddComponent<NotEnoughCoinsYesBtn>();
		Scenes.Wake();
		AppController.DialogueBgTouch = false;
		// With background touch off, this quit tap records no Quit; the cross turns touch back on,
		// so the next quit tap quits.
		Scenes.Tap(-4, 0);
		Scenes.Tap(0, 0);
		Scenes.Run(0.6f);
		Assert.False(box);
		Assert.True(AppController.DialogueBgTouch);
		Assert.Equal(new[] { "playSound()" }, Host.Records);
		Scenes.Tap(-4, 0);
		Scenes.Run(0.6f);
		Assert.Equal("Quit", Host.Records.Last());
		Host.Records.Clear();
		AppController.DialogueBgTouch = false;
		Scenes.Tap(-4, 4);
		Assert.Equal(new[] { "playSound()", "Quit" }, Host.Records);
		Host.Records.Clear();
		Scenes.Tap(0, 4);
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		Assert.Equal(("generateGAEvent(UX,touch,RateUsDialogue,)", "Quit"), (Host.Records[1], Host.Records[3]));
		Assert.StartsWith("OpenURL market://details?id=", Host.Records[2]);
		Scenes.Tap(4, 0);
		Scenes.Run(0.6f);
		Assert.Equal((13, 9), (Application.loadedLevel, AppController.SaveLevelNoForInApp));
	}
}
