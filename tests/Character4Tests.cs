/*
 * Runs level 11, the fourth character's treatment, which is locked until enough plays are made.
 * Unlocked plays level 9's final screen to build a data folder. The tests compare that folder with
 * a plain first start, then play the treatment and its final-screen buttons.
 */
using Xunit;

public class Character4Tests
{
	// The game's own unlock: the first start, then three `next`s on a treatment's final screen.
	static string Unlocked()
	{
		string data = Play.FirstStart();
		// The output of this run is discarded; only the prefs it leaves in the folder matter.
		Play.Level(data, 9, "send FinalSceneObject next", "send FinalSceneObject next", "send FinalSceneObject next");
		return data;
	}

	[Fact]
	public void LevelStaysLockedWhilePlaysAreOwed()
	{
		string data = Play.FirstStart();
		// While locked, btn_scissor carries only iTween. The tap leaves the scissor where Levels
		// put it, at (3.55, 3, 0).
		Play.InOrder(Play.Level(data, 11, "show playdialog_share", "show btn_scissor", "tap btn_scissor", "wait 1.2", "show scissor"),
			"text \"3\"", "show: btn_scissor", "scripts [iTween]", "show: scissor at (3.55, 3, 0)");
	}

	[Fact]
	public void TreatmentPlaysToItsEndOnceUnlocked()
	{
		// The six scissor drags each give a sound_knife, and each cutter drag gives one before its
		// ice. DepthMask starts at x 1.985 and is at 2.92 once nxtbtn has been tapped.
		string output = Play.Level(Unlocked(), 11, "show play_lockscreen", "wait 1", "show DepthMask", "tap btn_scissor", "wait 1.2",
			"drag scissor 1.30 1.53", "drag scissor 1.00 0.54", "drag scissor 0.15 0.48", "drag scissor 1.25 -0.79",
			"drag scissor 1.47 -1.70", "drag scissor 1.81 -2.90", "wait 0.5", "show btn_cutter", "tap btn_cutter",
			"drag cutter 1.67 0.24", "drag needle1 0.59 -0.35", "wait 2.2", "drag cutter 0.62 -2.04", "drag needle2 0.59 -0.35",
			"wait 1.2", "show btn_tweezer", "tap btn_tweezer", "drag tweezer 0.66 1.65", "drag icecube1 0.43 -0.27 2.5",
			"drag tweezer -0.08 0.64", "drag icecube2 0.41 -0.27 2.5", "show star1", "tap star1", "drag cotton1 0.34 -0.11 0.5",
			"show zoomed_burn1", "drag cotton1 0.34 -0.11 0.6", "drag cream1 0.34 -0.11 1.5", "wait 2", "show star2", "tap star2",
			"drag cotton2 0.34 -0.11 1.5", "drag cream2 0.34 -0.11 1.5", "wait 2", "show btn_meter", "tap btn_meter", "wait 8.5",
			"show btn_bottle", "tap btn_bottle", "wait 8.5", "show btn_towel", "tap btn_towel", "drag towel 0.61 1.69 4", "show skin_patch2",
			"tap nxtbtn", "wait 1", "show DepthMask", "tap restart");
		Play.InOrder(output, "show: play_lockscreen at (0, -8, 1)", "show: DepthMask at (1.985,", "sound: sound_knife",
			"sound: sound_knife", "sound: sound_knife", "sound: sound_knife", "sound: sound_knife", "sound: sound_knife",
			"show: btn_cutter", "scripts [iTween, tk2dButton]", "show: btn_tweezer", "tk2dButton", "sound: sound_knife",
			"sound: sound_ice", "sound: sound_knife", "sound: sound_ice", "show: star1", "tk2dButton", "show: zoomed_burn1",
			"color (1, 1, 1, 0.76)", "show: star2", "tk2dButton", "show: btn_meter", "tk2dButton", "show: btn_bottle", "tk2dButton",
			"show: btn_towel", "tk2dButton", "show: skin_patch2", "color (1, 1, 1, 0)", "show: DepthMask at (2.92,", "level 11");
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void FinalScreenLeadsHomeOrBack()
	{
		string data = Unlocked();
		Play.InOrder(Play.Level(data, 11, "tap homebtn"), "level 1");
		// play_cross leads to level 2, like fb_cross on level 10.
		Play.InOrder(Play.Level(data, 11, "send FinalSceneObject play_cross"), "level 2");
		Play.InOrder(Play.Level(data, 11, "key Escape"), "level 7");
	}
}
