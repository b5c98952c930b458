/*
 * Runs level 9, the fire treatment with the knife, through the console player. One test plays
 * every step from the fire to the x-ray. The other checks where the final screen's buttons lead.
 * Tool positions come from Levels.BurnTray with "knife" as its blade.
 */
using Xunit;

public class Character2Tests
{
	[Fact]
	public void TreatmentPlaysToItsEnd()
	{
		// The six knife drags run down x 1.4 from y 2.29 to -2.5, and each gives one sound_knife.
		// burn1, burn2, blotch1 and blotch2 are each tapped before their cream or ice is rubbed
		// on.
		string output = Play.Level(9, "send FinalSceneObject fire", "wait 1.2", "drag fire_extinguisher 0 0 2.5", "wait 9",
			"show blackness2", "show btn_knife", "tap btn_knife", "wait 1.2",
			"drag knife 1.4 2.29", "drag knife 1.4 0.64", "drag knife 1.4 -0.2", "drag knife 1.4 -0.97", "drag knife 1.4 -1.77",
			"drag knife 1.4 -2.5", "wait 0.5", "show btn_tweezer", "tap btn_tweezer", "drag tweezer -0.41 -1.1", "drag needle1 0.59 -0.35",
			"wait 2.3", "show wound", "drag tweezer 1.17 -2.19", "drag needle2 0.59 -0.35", "wait 1.2", "show btn_cream",
			"tap btn_cream", "tap burn1", "drag cream1 0.34 -0.11 1.3", "wait 2", "show burn2", "tap burn2",
			"drag cream2 0.34 -0.11 1.3", "wait 2", "show btn_ice", "tap btn_ice", "tap blotch1", "drag icecube1 0.41 -0.27 2.5",
			"show blotch2", "tap blotch2", "drag icecube2 0.41 -0.27 2.5", "show btn_xray",
			"tap btn_xray", "send FinalSceneObject xray_anim", "wait 1.6", "show blackness1", "show character");
		Play.InOrder(output, "show: blackness2", "color (1, 1, 1, 0.6)", "show: btn_knife", "tk2dButton",
			"sound: sound_knife", "sound: sound_knife", "sound: sound_knife", "sound: sound_knife", "sound: sound_knife", "sound: sound_knife",
			"show: btn_tweezer", "scripts [iTween, tk2dButton]", "show: wound", "color (1, 1, 1, 0)", "show: btn_cream", "tk2dButton",
			"sound: sound_soap", "show: burn2", "tk2dButton", "sound: sound_soap", "show: btn_ice", "tk2dButton",
			"sound: sound_ice", "show: blotch2", "tk2dButton", "sound: sound_ice", "show: btn_xray", "tk2dButton",
			"show: blackness1", "color (1, 1, 1, 0)", "show: character", "sprite \"character2_03\"");
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void FinalScreenShowsTheSharesLeftAndLeadsOnOrBack()
	{
		// On a first-start folder, next shows play_time as "3", and White then leads to a progress
		// dialog and a screenshot.
		string data = Play.FirstStart();
		Play.InOrder(Play.Level(data, 9, "send FinalSceneObject next", "show play_time", "send FinalSceneObject White", "wait 1"),
			"text \"3\"", "android: showProgressDialog()", "screenshot: ");
		Play.InOrder(Play.Level(9, "send FinalSceneObject restore"), "level 9", "level 9");
		// home from level 9 leads to level 1, whereas from level 8 it leads to level 2.
		Play.InOrder(Play.Level(9, "send FinalSceneObject home"), "level 1");
		Play.InOrder(Play.Level(9, "key Escape"), "level 7");
	}
}
