/*
 * Checks the four story levels (3 to 6), their buttons, and two effect components. The story tests
 * check what is on screen at fixed waits. The component tests add a script to an object from level
 * 7 and step frames through Engine.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests
{
	[Fact]
	public void StoryOneChainsItsAnimationsRoundAgain()
	{
		// sword1 is expected a second time at the end, so the chain loops back to its first
		// animation.
		Play.InOrder(Play.Level(3, "wait 0.5", "show sword1", "wait 1", "show sword2", "wait 1", "show leg1", "wait 1",
			"show leg2", "wait 1", "show sword1"), "sword1 at", "playing", "sword2 at", "playing", "leg1 at", "playing",
			"leg2 at", "playing", "sword1 at", "playing");
	}

	[Fact]
	public void StoryTwoBlowsUpThePot()
	{
		string output = Play.Level(4, "wait 4.9", "show explosion", "wait 0.2", "show pot", "show spoon", "show blast", "wait 1.5", "show curry6");
		Play.InOrder(output, "show: no object explosion", "sound: explosion", "color (1, 1, 1, 0)", "spoon", "color (1, 1, 1, 0)", "blast at", "playing", "show: curry6");
		// The InOrder check above guarantees that "show: curry6" exists, so IndexOf is not -1 and
		// Substring does not throw.
		Assert.DoesNotContain("scale (1, 1, 1)", output.Substring(output.IndexOf("show: curry6")));
	}

	[Fact]
	public void StoryThreeSetsTheShipOnFire()
	{
		Play.InOrder(Play.Level(5, "wait 0.5", "show bomb", "wait 1", "show blast", "wait 1", "show fire7"),
			"bomb at", "playing", "sound: explosion", "blast at", "playing", "sound: sfire", "fire7 at", "playing");
	}

	[Fact]
	public void StoryFourBringsTheGirlDownAndSheBobs()
	{
		string output = Play.Level(6, "wait 5", "show girl", "wait 2.1", "show girl", "wait 1.5", "show girl");
		// The girl's y rises from -2.5 at 5 s to -1.2 at 7.1 s and -0.7 at 8.6 s.
		Play.InOrder(output, "sound: scream", "show: girl at (0, -2.5", "show: girl at (0, -1.2", "show: girl at (0, -0.7");
	}

	[Fact]
	public void StoriesLeadToTheSceneSelectionOrBack()
	{
		Play.InOrder(Play.Level(3, "send Story cross"), "sound: BtnPress", "level 7");
		Play.InOrder(Play.Level(4, "send Story back"), "sound: BtnPress", "level 2");
		Play.InOrder(Play.Level(6, "key Escape"), "sound: BtnPress", "level 2");
	}

	[Fact]
	public void ButtonEffectRocksItsObject()
	{
		// A level 7 run with no commands only loads the scene, so its objects exist for the
		// component test.
		Play.Level(7);
		GameObject button = Engine.SceneObject("button");
		button.AddComponent<ButtonEffect>();
		List<float> angles = new List<float>();
		for (int i = 0; i < 60; i++)
		{
			Engine.Frame();
			angles.Add(button.transform.eulerAngles.z);
		}
		// Over 60 frames the z angle must reach both -5 and 5, to two decimals.
		Assert.Equal(-5f, angles.Min(), 2);
		Assert.Equal(5f, angles.Max(), 2);
	}

	[Fact]
	public void FadeMaterialsFadesOutAndIn()
	{
		Play.Level(7);
		GameObject faded = Engine.SceneObject("faded");
		// The component is added by name rather than by type.
		faded.AddComponent("FadeMaterials");
		faded.SendMessage("FadeOut");
		for (int i = 0; i < 90; i++) Engine.Frame();
		// The checks mean alpha is 0.5 after 90 frames and 0 after 180. FadeIn then gets 181
		// frames to reach 1.
		Assert.Equal(0.5f, faded.renderer.material.color.a, 1);
		for (int i = 0; i < 90; i++) Engine.Frame();
		Assert.Equal(0f, faded.renderer.material.color.a, 3);
		faded.SendMessage("FadeIn");
		for (int i = 0; i < 181; i++) Engine.Frame();
		Assert.Equal(1f, faded.renderer.material.color.a, 3);
	}
}
