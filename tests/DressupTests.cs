/*
 * Tests level 12, the dress-up, partly through commands and partly by reading the scene and
 * GameManager directly after Play.Level returns. It covers the thumbnails the dialogs are built
 * with and nail-colour locks, on a first-start folder and a shared one. It also covers the
 * background cycle, the final screen, and dragging of the items strip and of accessories.
 */
using UnityEngine;
using Xunit;

public class DressupTests
{
	[Fact]
	public void StartBuildsTheDialogsWithLocksOnLockedNailColours()
	{
		Play.Level(Play.FirstStart(), 12, "wait 0.1");
		// Each dialog is built with 15 thumbnails, except nail colour, which has 14.
		foreach (string dialog in new[] { "dialog_ring", "dialog_anklet", "dialog_tatoo", "dialog_sandal", "dialog_nailart", "dialog_nailcolor" })
			Assert.Equal(dialog == "dialog_nailcolor" ? 14 : 15, GameObject.Find(dialog).transform.childCount);
		// On a first start, colours 3, 4, 6, 7, 9, 10 and 14 get a "lock" child first, while
		// colour 8 has no child.
		foreach (int colour in new[] { 3, 4, 6, 7, 9, 10, 14 })
			Assert.Equal("lock", GameObject.Find("thmb_nailcolor (" + colour + ")").transform.GetChild(0).name);
		Assert.Equal(0, GameObject.Find("thmb_nailcolor (8)").transform.childCount);
	}

	[Fact]
	public void ThumbnailsDressWhatIsWorn()
	{
		// Each category's message opens its dialog before the thumbnail tap; the tapped
		// thumbnail's sprite name then shows on what is worn, on both pieces for tatoo and
		// nailart.
		string output = Play.Level(12, "send FinalSceneObject ring", "wait 1", "show btns", "tap \"thmb_ring (3)\"", "wait 1",
			"show ring", "show btns", "show dialog_ring", "send FinalSceneObject anklet", "wait 1", "tap \"thmb_anklet (4)\"",
			"show anklet", "send FinalSceneObject tatoo", "wait 1", "tap \"thmb_tatoo (5)\"", "show tatoo1", "show tatoo2",
			"send FinalSceneObject sandal", "wait 1", "tap \"thmb_sandal (6)\"", "show sandal",
			"send FinalSceneObject nailart", "wait 1", "tap \"thmb_nailart (8)\"", "show nailart1", "show nailart4");
		Play.InOrder(output, "show: btns", "active false", "sound: sound_sparkles", "sprite \"ring (3)\"", "show: btns", "active true",
			"show: dialog_ring at (-3.6,", "tk2dButton", "sprite \"anklet (4)\"", "sprite \"tatoo (5)\"", "sprite \"tatoo (5)\"",
			"sprite \"sandal (6)\"", "sprite \"nailart (8)\"", "sprite \"nailart (8)\"");
	}

	[Fact]
	public void NailColoursPaintOnlyWhenUnlocked()
	{
		// Colour 3 is locked on a first start, so nail1 keeps its white colour.
		Play.InOrder(Play.Level(Play.FirstStart(), 12, "send FinalSceneObject nailcolor", "wait 1", "tap \"thmb_nailcolor (3)\"",
			"send FinalSceneObject nail1", "show nail1"), "show: nail1", "color (1, 1, 1, 1)");
		// On the shared folder, colour 5 paints both the zoomed nail and nail10 the same colour,
		// and GameManager keeps 5 as nail10's choice.
		string output = Play.Level(Play.Shared(), 12, "send FinalSceneObject nailcolor", "wait 1", "tap \"thmb_nailcolor (5)\"",
			"send FinalSceneObject nail10", "show zoomednail_10", "show nail10", "send FinalSceneObject nail_cross", "wait 1", "show zoomed");
		Play.InOrder(output, "show: zoomednail_10", "color (0.761, 0.71, 0.608, 1)", "show: nail10", "color (0.761, 0.71, 0.608, 1)",
			"show: zoomed at (-5.21,");
		Assert.Equal(5, GameManager.Instance.i_Selectednail10);
	}

	[Fact]
	public void BackgroundCyclesRound()
	{
		// Eight send/show pairs: the backgrounds step bg (1) to bg (7), and the eighth press shows
		// bg (0).
		string[] commands = new string[16];
		for (int i = 0; i < 8; i++)
		{
			commands[2 * i] = "send FinalSceneObject Bg";
			commands[2 * i + 1] = "show bg";
		}
		Play.InOrder(Play.Level(12, commands), "\"bg (1)\"", "\"bg (2)\"", "\"bg (3)\"", "\"bg (4)\"", "\"bg (5)\"", "\"bg (6)\"",
			"\"bg (7)\"", "\"bg (0)\"");
	}

	[Fact]
	public void FinalScreenCapturesAndLeadsOn()
	{
		string output = Play.Level(Play.FirstStart(), 12, "send FinalSceneObject next", "wait 1", "show frame", "show fb_share",
			"show dialogs", "show fb_dialog", "send FinalSceneObject cross", "wait 2", "show fb_dialog",
			"send FinalSceneObject White", "wait 1", "send FinalSceneObject restore", "send FinalSceneObject home");
		Play.InOrder(output, "show: frame at (0.01,", "text \"3\"", "show: dialogs at (0, -8,", "show: fb_dialog at (0.02,",
			"show: fb_dialog at (-8.94,", "sound: camera", "android: showProgressDialog()", "screenshot: ", "level 12", "level 1");
	}

	[Fact]
	public void ItemsStripSlidesSidewaysOnlyAndOnlyWithinItsRange()
	{
		Play.Level(12, "wait 0.1");
		GameObject items = GameObject.Find("items");
		// Input's down and up flags are cleared at the end of each frame, so a Frame follows each
		// press, move and release for the scripts to see it.
		Engine.Press(items);
		Engine.Frame();
		// WorldToScreenPoint maps (-3, 2) to screen (-3 × 100 + 240, 2 × 100 + 400) = (-60, 600).
		Engine.MoveMouse(Camera.main.WorldToScreenPoint(new Vector3(-3, 2)));
		Engine.Frame();
		Assert.True(GameManager.Instance.isdrag);
		Engine.Release();
		Engine.Frame();
		Assert.False(GameManager.Instance.isdrag);
		// The pointer went to y 2, yet the strip ends at (-3, 0, 0), so only x was taken.
		Assert.Equal(new Vector3(-3, 0, 0), items.transform.position);
		// After the drag to -3, neither the drag to 2 nor the one to -13 leaves the strip anywhere
		// but (-3, 0, 0).
		Play.InOrder(Play.Level(12, "drag items -3 0", "drag items 2 1", "drag items -13 0", "show items"), "show: items at (-3, 0, 0)");
	}

	[Fact]
	public void DraggedAccessoryKeepsWhereItWasLeft()
	{
		Play.Level(7);
		GameObject.Find("tie").AddComponent<DragTool>();
		GameObject.Find("hats").AddComponent<DragTool>();
		// Fresh GamePlayers act on the scene that Play.Level(7) left loaded, as the positions read
		// back show.
		new GamePlayer().Execute("drag tie 1 2");
		new GamePlayer().Execute("drag hats -1 0.5");
		// Dragging the "hats" object is recorded in position_hat.
		Assert.Equal(new Vector3(1, 2, 0), GameManager.Instance.position_tie);
		Assert.Equal(new Vector3(-1, 0.5f, 0), GameManager.Instance.position_hat);
		Assert.Equal(new Vector3(1, 2, 0), GameObject.Find("tie").transform.position);
	}
}
