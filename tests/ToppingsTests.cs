/*
 * Drives the toppings picker on level 13 for hat, mask and scope, and checks sprites, button
 * visibility and the way back.
 */
using Xunit;

public class ToppingsTests
{
	[Fact]
	public void PickerDressesHatAndMaskAndCrossChangesNothing()
	{
		// Names with spaces are quoted. Tapping "thmb_hat (3)" is expected to give sprite "hat
		// (4)", and "thmb_mask (3)" to give "mask (3)".
		string output = Play.Level(13, "send Toppings btnhat", "show buttons", "wait 0.1", "show bgDialog", "show crossDialog",
			"show \"thmb_hat (1)\"", "show \"thmb_hat (10)\"", "tap \"thmb_hat (3)\"", "show hat", "show buttons", "show \"thmb_hat (3)\"",
			"send Toppings btnmask", "wait 0.1", "tap \"thmb_mask (3)\"", "show mask",
			"send Toppings btnhat", "wait 0.1", "tap crossDialog", "show hat", "show mask", "show crossDialog");
		// The buttons are hidden while the picker is open and shown again after a pick. The
		// thumbnails are gone afterwards.
		Play.InOrder(output, "show: buttons", "active false", "show: bgDialog", "show: crossDialog at (1.5, 2.385,", "Dialogbtn",
			"show: thmb_hat (1) at (-1.13, 2.233,", "show: thmb_hat (10) at (0.98, -3.727,", "sound: sound_sparkles",
			"show: hat", "sprite \"hat (4)\"", "show: buttons", "active true", "show: no object thmb_hat (3)",
			"show: mask", "sprite \"mask (3)\"", "show: hat", "sprite \"hat (4)\"", "show: mask", "sprite \"mask (3)\"",
			"show: no object crossDialog");
		// The run must contain exactly three sparkle sounds.
		Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(output, "sound: sound_sparkles").Count);
	}

	[Fact]
	public void ScopeShowsOnceAndBackGoesToSelection()
	{
		// scope must be opaque, while btn_scope has alpha 0.7 and no scripts. Escape then returns
		// to level 2.
		Play.InOrder(Play.Level(13, "send Toppings btnscope", "show scope", "show btn_scope", "key Escape"),
			"show: scope", "color (1, 1, 1, 1)", "show: btn_scope", "color (1, 1, 1, 0.7) scripts []", "level 2");
	}
}
