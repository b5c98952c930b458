/*
 * Runs level 8, the first character's treatment, through the console player. Each test hands
 * Play.Level a script of player commands: send a message to an object, tap, drag to world x y,
 * wait seconds, press a key, or show an object or a pref. It then passes Play.InOrder the output
 * fragments it expects, in order. Some tests start from a data folder made by Play, so that stored
 * prefs and the written screenshot can be checked.
 */
using System.IO;
using Xunit;

public class Character1Tests
{
	[Fact]
	public void TreatmentPlaysToItsEnd()
	{
		// Levels puts level 8's tray at x 3.55 and names the tool "scissors" there, while the
		// message and the button say scissor. Each of the four scissors drags gives one
		// sound_knife. Cotton is the one level-8 tool that Levels places without DragSpa.
		string output = Play.Level(8, "send FinalSceneObject scissor", "show btn_scissor",
			"drag scissors 0.3 -0.4", "drag scissors 0.25 0.6", "drag scissors 0.2 -2.2", "drag scissors 0.2 -0.9", "wait 0.2",
			"show sword1", "tap sword1", "drag needle1 0.5 -0.3", "wait 1.1", "show sword_cut1", "tap sword2", "drag needle2 0.5 -0.3", "wait 1.1",
			"tap btn_tweezer", "drag tweezer 1.0 0.3", "wait 0.5", "show wound2", "drag cream2 0.3 -0.1 1.5", "wait 2", "show wound2",
			"drag tweezer -1.5 -0.5", "wait 0.5", "drag cream1 0.3 -0.1 1.5", "wait 2",
			"tap btn_ice", "drag icecube 0.4 -0.3 2.5", "show swollen_eye",
			"tap btn_needle", "wait 17", "drag cotton 0.5 -0.4 2.5", "show character", "show nxtbtn");
		// wound2 is read twice: at (0, 0, 0) after the first tweezer pull, and at (-8.23, 0, 0)
		// after the second cream has been rubbed on and two seconds have passed.
		Play.InOrder(output, "btn_scissor at", "color (1, 1, 1, 0.7)",
			"sound: sound_knife", "sound: sound_knife", "sound: sound_knife", "sound: sound_knife", "show: sword1", "scripts [tk2dButton]",
			"sound: sound_ouch", "show: sword_cut1", "color (1, 1, 1, 0)", "sound: sound_ouch",
			"show: wound2 at (0, 0, 0)", "sound: sound_soap", "show: wound2 at (-8.23, 0, 0)",
			"sound: sound_ice", "swollen_eye", "color (1, 1, 1, 0)",
			"sound: sound_towel", "show: character", "sprite \"character_last_03\"", "show: nxtbtn", "iTween");
		// Apart from the expected fragments, no exception text may appear anywhere in the run's
		// output.
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void NextShowsTheFacebookDialogAndCrossClosesIt()
	{
		// Positions are read only after each `wait 2`. Frame and fb_btns are read after next;
		// after cross, fb_dialog sits at x -8.94 while fb_btns stays at -2.88.
		string output = Play.Level(8, "send FinalSceneObject next", "wait 2", "show frame", "show fb_btns", "pref play_count",
			"send FinalSceneObject cross", "wait 2", "show fb_dialog", "show fb_btns");
		Play.InOrder(output, "show: frame at (0.43,", "show: fb_btns at (-2.88,", "pref play_count: -1",
			"show: fb_dialog at (-8.94,", "show: fb_btns at (-2.88,");
	}

	[Fact]
	public void CaptureWritesTheScreenAndSavesIt()
	{
		// A fresh folder makes the screenshot path predictable: data/screenshot.png. The savePhoto
		// call must name that same folder.
		string data = Play.NewDataFolder();
		string output = Play.Level(data, 8, "send FinalSceneObject White", "show white", "wait 1", "show fb_btns",
			"send FinalSceneObject screenShotCapture", "show fb_btns");
		string shot = Path.Combine(data, "screenshot.png");
		Play.InOrder(output, "sound: camera", "show: white", "color (1, 1, 1, 1)", "android: showProgressDialog()", "screenshot: " + shot,
			"show: fb_btns", "active false", "android: savePhoto(" + data + ")", "android: showToast(Wallpaper personalized successfully !)",
			"show: fb_btns", "active true");
		// The file on disk must begin with these four bytes, so the test sees the file itself
		// written, not just the screenshot line printed.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(shot)[..4]);
		// The White and screenShotCapture steps together must log the Capture event exactly once.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "ads: flurry event Capture"));
	}

	[Fact]
	public void SharesCountDownAndTheLastUnlocksNailColours()
	{
		// Each CallFBInit is followed by `wait 1` because the FB stub answers Login and API only
		// on a later frame. From the first-start folder, fb_dialog reads 2 after one post and 0
		// after three. The third post brings the character 3 toast and sets nail colours 3 and 15
		// to 0.
		string data = Play.FirstStart();
		string output = Play.Level(data, 8, "send FinalSceneObject FacebookButtonUp", "send FinalSceneObject CallFBInit", "wait 1",
			"pref fb_dialog", "send FinalSceneObject CallFBInit", "wait 1", "send FinalSceneObject CallFBInit", "wait 1",
			"pref fb_dialog", "pref NAILCOLOR_3_LOCKED", "pref NAILCOLOR_15_LOCKED");
		Play.InOrder(output, "android: isNetworkOnline()", "facebook: init", "facebook: POST me/photos",
			"android: showToast(Photo posted successfully !)", "pref fb_dialog: 2",
			"android: showToast(Character 3 Unlocked Successfully!)", "pref fb_dialog: 0", "pref NAILCOLOR_3_LOCKED: 0",
			"pref NAILCOLOR_15_LOCKED: 0");
	}

	[Fact]
	public void FinalScreenLeadsOnOrBack()
	{
		// restore reloads level 8, so "level 8" is printed twice with the button sound between.
		Play.InOrder(Play.Level(8, "send FinalSceneObject restore"), "level 8", "sound: btnpress", "level 8");
		// home goes to level 2. That level's loader plays in_game_sound when the BgSoundController
		// it adds is the Instance.
		Play.InOrder(Play.Level(8, "send FinalSceneObject home", "show in_game_sound"), "level 2", "sound: in_game_sound");
		// Escape leads to level 7, Scenes.Ecommerce.
		Play.InOrder(Play.Level(8, "key Escape"), "level 7");
	}
}
