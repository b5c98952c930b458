/*
 * Drives the main menu (level 1) through scripted commands and checks the captured console output.
 * Play.Level creates a player on a data folder, runs the commands in order and returns everything
 * printed. Tests that depend on first-run preferences start from Play.FirstStart's folder and pass
 * that same folder to several Level runs, so preferences written in one run are read by the next.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuButtonsAnswerAsTheScriptSays()
	{
		// fb_dialog is shown twice: after one second, then after the two cross buttons and three
		// more seconds, so its expected x moves from 0.02 to -8.94.
		string output = Play.Level(Play.FirstStart(), 1, "send MainMenu OnMorefun", "send MainMenu onGift", "wait 1",
			"show play_time", "show fb_dialog", "send MainMenu cross", "send MainMenu btn_crosscharacter", "wait 3",
			"show fb_dialog", "show character_dialog", "key Escape", "send MainMenu exitGame yes", "wait 1");
		// InOrder searches from the end of the previous match, so each fragment must follow the
		// one before it. The trailing comma leaves y and z unchecked.
		Play.InOrder(output, "ads: more fun", "text \"3\"", "show: fb_dialog at (0.02,", "show: fb_dialog at (-8.94,",
			"show: character_dialog at (-8.94,", "android: showAlert(exitGame, MainMenu, Are you sure you want to exit ?)",
			"quit");
	}

	[Fact]
	public void HeldBackKeyGoesBackOneScreen()
	{
		string menu = Play.Level(1, "key Escape", "key Escape", "key Escape");
		// Three presses must produce exactly one alert line, not one per press.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(menu, "android: showAlert"));
		string treatment = Play.Level(8, "key Escape", "key Escape", "key Escape");
		Play.InOrder(treatment, "level 8", "level 7");
		// This is a substring check, so it also fails on any line that begins with "level 1", such
		// as "level 13".
		Assert.DoesNotContain("level 1", treatment);
	}

	[Fact]
	public void PlayAndStoreLoadTheirLevels()
	{
		Play.InOrder(Play.Level(1, "send MainMenu OnPlay"), "sound: btnpress", "ads: analytics event Play", "level 2");
		Play.InOrder(Play.Level(1, "send MainMenu OnStore"), "ads: flurry event Store", "ads: analytics event Store", "level 6");
	}

	[Fact]
	public void CharacterFourUnlocksOnceWhenThePlaysAreUsedUp()
	{
		string data = Play.FirstStart();
		// Three "next" sends on level 8 are written to the shared folder before the menu is
		// opened.
		Play.Level(data, 8, "send FinalSceneObject next", "send FinalSceneObject next", "send FinalSceneObject next");
		string first = Play.Level(data, 1, "wait 1", "show character_dialog", "send MainMenu onGift", "pref isFirstTimeCharUnlocked");
		Play.InOrder(first, "show: character_dialog at (0.02,", "android: showToast(Congratulations! Character 4 Unlocked Successfully!)",
			"pref isFirstTimeCharUnlocked: 1");
		// A fresh menu run on the same folder must no longer find the dialog, so the unlock is
		// shown only once.
		Assert.Contains("show: no object character_dialog", Play.Level(data, 1, "wait 1", "show character_dialog"));
	}

	[Fact]
	public void RatingDialogComesEveryThirdStartAndAnswers()
	{
		string data = Play.FirstStart();
		Play.Level(data, 0, "wait 12");
		Assert.Contains("show: RatingDialog at (0, 0,", Play.Level(data, 1, "wait 2", "show RatingDialog"));
		string output = Play.Level(data, 0, "wait 12", "show RatingDialog", "send RatingDialog rateUs", "wait 1",
			"show RatingDialog", "send RatingDialog SendEmail", "pref RatingDate", "send RatingDialog destroyDialog", "show RatingDialog");
		Play.InOrder(output, "show: RatingDialog at (-0.114, -0.72,", "url: https://play.google.com/store/apps/details?id=com.plum.pirate.doctor",
			"show: RatingDialog at (-6, -0.72,", "url: mailto:feedback@studio.example?subject=Feeback&body=", "pref RatingDate: ",
			"show: no object RatingDialog");
		// SendEmail must have stored a RatingDate, so the value printed after "pref RatingDate: "
		// cannot be "(none)".
		Assert.DoesNotContain("RatingDate: (none)", output);
	}
}
