/*
 * Checks level 0 on a first start and on a later start, reading the stored preferences after the
 * menu loads.
 */
using Xunit;

public class StartupTests
{
	[Fact]
	public void FirstStartSailsTheBoatSetsTheFirstRunPrefsAndOpensTheMenu()
	{
		string output = Play.Level(0, "wait 8", "show boat", "wait 4", "pref play_count", "pref fb_dialog",
			"pref rating_dialog", "pref isFirstTime", "pref STICK_3_LOCKED", "pref STICK_1_LOCKED");
		// The boat's position and rotation after 8 s are matched exactly, down to the rotation
		// digits.
		Play.InOrder(output, "level 0", "sound: coins", "show: boat at (0.544, 2.448, 0) rotation -120.633",
			"level 1", "pref play_count: 3", "pref fb_dialog: 3", "pref rating_dialog: 1", "pref isFirstTime: 1",
			"pref STICK_3_LOCKED: 1", "pref STICK_1_LOCKED: 0");
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void LaterStartCountsTheStartAndKeepsWhatWasPlayed()
	{
		string data = Play.FirstStart();
		Play.Level(data, 8, "send FinalSceneObject next");
		// On this later start play_count reads 2 and rating_dialog reads 2, while fb_dialog stays
		// 3.
		string output = Play.Level(data, 0, "wait 12", "pref play_count", "pref rating_dialog", "pref fb_dialog");
		Play.InOrder(output, "level 1", "pref play_count: 2", "pref rating_dialog: 2", "pref fb_dialog: 3");
	}
}
