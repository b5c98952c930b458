/*
 * Runs level 10, the burn treatment with the cutter, both locked and unlocked. A first-start
 * folder keeps it behind the share lock screen. A folder from Play.Shared lets the whole treatment
 * play through to its final screen, whose buttons lead home, back or to level 2.
 */
using Xunit;

public class Character3Tests
{
	[Fact]
	public void LevelStaysLockedWhileSharesAreOwed()
	{
		string data = Play.FirstStart();
		// While locked, btn_fire carries only iTween and no tk2dButton. Tapping it therefore
		// leaves the extinguisher at its BurnTray spot, (3.55, 3.5, 0).
		string output = Play.Level(data, 10, "show fbdialog_share", "show btn_fire", "tap btn_fire", "wait 1.2",
			"show fire_extinguisher", "tap restart", "show fb_lockscreen");
		Play.InOrder(output, "text \"3\"", "show: btn_fire", "scripts [iTween]", "show: fire_extinguisher at (3.55, 3.5, 0)",
			"show: no object fb_lockscreen");
		// A tap on restart while locked must not reload the level; two "level 10" lines in a row
		// would mean it did.
		Assert.DoesNotContain("level 10\nlevel 10", output);
	}

	[Fact]
	public void TreatmentPlaysToItsEndOnceUnlocked()
	{
		// With shares done, fb_lockscreen sits moved down to (0, -8, 1). The run ends on the final
		// frame with a restart that does reload level 10.
		string output = Play.Level(Play.Shared(), 10, "show fb_lockscreen", "tap btn_fire", "wait 1.2", "drag fire_extinguisher 0 0 2.5",
			"wait 9", "show blackness2", "show btn_cutter", "tap btn_cutter", "wait 1.2",
			"drag cutter 1.1 2.0", "drag cutter 1.3 0.6", "drag cutter 1.2 -0.6", "drag cutter 1.2 -1.6", "drag cutter 1.2 -2.2",
			"drag cutter 1.3 -3.0", "wait 0.5", "show btn_tweezer", "tap btn_tweezer", "drag tweezer -0.93 0.81",
			"drag needle1 0.59 -0.35", "wait 2.2", "drag tweezer 0.01 -1.69", "drag needle2 0.59 -0.35", "wait 1.2", "show btn_cream",
			"tap btn_cream", "tap burn1", "drag cream1 0.34 -0.11 1.5", "wait 1.5", "tap burn2", "drag cream2 0.34 -0.11 1.5",
			"wait 1.5", "show btn_ice", "tap btn_ice", "tap blotch1", "drag icecube1 0.41 -0.27 2.5", "tap blotch2",
			"drag icecube2 0.41 -0.27 2.5", "show btn_xray", "tap btn_xray", "send FinalSceneObject xray_anim", "wait 1.6",
			"show blackness1", "show character", "tap nxtbtn", "wait 1", "show frame", "tap restart");
		Play.InOrder(output, "show: fb_lockscreen at (0, -8, 1)", "show: blackness2", "color (1, 1, 1, 0.6)", "show: btn_cutter",
			"tk2dButton", "sound: sound_knife", "sound: sound_knife", "sound: sound_knife", "sound: sound_knife", "sound: sound_knife",
			"sound: sound_knife", "show: btn_tweezer", "scripts [iTween, tk2dButton]", "show: btn_cream", "tk2dButton", "show: btn_ice", "tk2dButton",
			"show: btn_xray", "tk2dButton", "show: blackness1", "color (1, 1, 1, 0)", "sprite \"haracter_3_03\"",
			"show: frame at (0.43,", "level 10");
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void FinalScreenLeadsHomeOrBack()
	{
		string data = Play.Shared();
		Play.InOrder(Play.Level(data, 10, "tap homebtn"), "level 1");
		// fb_cross leads to level 2.
		Play.InOrder(Play.Level(data, 10, "send FinalSceneObject fb_cross"), "level 2");
		Play.InOrder(Play.Level(data, 10, "key Escape"), "level 7");
	}
}
