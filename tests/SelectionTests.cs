/*
 * Checks character selection (level 2), the way back to the menu, and the in-game music as it
 * carries over between story and scene-selection levels. Each run starts a new player on a new
 * data folder.
 */
using Xunit;

public class SelectionTests
{
	[Fact]
	public void ChoosingACharacterPlaysItsSoundAndLoadsItsStory()
	{
		string output = Play.Level(2, "send CharacterSelect char3", "wait 2.9");
		// GameManager.Instance keeps its state after the run, so the selected character can be
		// read here.
		Assert.Equal(3, GameManager.Instance.i_SelectedCharacter);
		Assert.DoesNotContain("level 5", output);
		// Waiting 2.9 s does not load level 5, but 3.1 s does. Joining the two outputs lets a
		// single InOrder check span both runs.
		Play.InOrder(output + Play.Level(2, "send CharacterSelect char3", "wait 3.1"), "sound: ch3", "sound: sound_sparkles", "level 5");
	}

	[Fact]
	public void BackStopsTheMusicAndGoesHome()
	{
		Play.InOrder(Play.Level(2, "send CharacterSelect back", "show in_game_sound"), "level 1", "show: no object in_game_sound");
		Play.InOrder(Play.Level(2, "key Escape", "show in_game_sound"), "level 1", "show: no object in_game_sound");
	}

	[Fact]
	public void MusicLastsThroughTheGameAndComesBackOnce()
	{
		Play.InOrder(Play.Level(2, "send CharacterSelect char1", "wait 3.1", "send Story cross", "show in_game_sound"),
			"level 3", "level 7", "show: in_game_sound");
		string output = Play.Level(2, "send CharacterSelect char1", "wait 3.1", "send Story back", "wait 0.1", "key Escape",
			"show in_game_sound");
		Play.InOrder(output, "level 3", "level 2", "level 1", "show: no object in_game_sound");
		// The music must start exactly once, even though the run passes through levels 3, 2 and 1.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "sound: in_game_sound"));
	}

	[Fact]
	public void SceneSelectionSlidesInAndBackGoesHome()
	{
		// After 5.1 s the Content panel is expected at x 1.2.
		Play.InOrder(Play.Level(7, "wait 5.1", "show Content", "key Escape", "show in_game_sound"),
			"ads: analytics screen scene Selection Scene", "show: Content at (1.2,", "level 1", "show: no object in_game_sound");
	}
}
