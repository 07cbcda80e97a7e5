/*
 * Drives the main menu with Play scripts, checking the selection and sound times left behind, and
 * tests CommonRect's edge rule.
 */
using System;
using Xunit;

/// <summary>
/// Keys, mouse and rectangles as the main menu uses them.
/// </summary>
public class InputTests
{
	[Fact]
	public void menuListWrapsOnFirstPressAndStopsAtItsEndOnHeldRepeat()
	{
		int first = -1, held = -1;
		// One press must wrap from the start to 4; holding UpArrow after that must stop at 0
		// rather than wrap again.
		new Play("wait 4\nkey UpArrow", (Action)(() => first = Play.common.dataMenu.selectMain),
			"hold UpArrow 3", (Action)(() => held = Play.common.dataMenu.selectMain)).run(Play.newSave(), "--scene", "menu");
		Assert.Equal(4, first);
		Assert.Equal(0, held);
	}

	[Fact]
	public void arrowKeyMakesMouseClicksWaitUntilTheMouseMoves()
	{
		int hover = -1, key = -1;
		Play p = new Play("mouse 1.5 -3.5\nwait 4", (Action)(() => hover = Play.common.dataMenu.selectMain),
			"key DownArrow\nclick\nwait 1", (Action)(() => key = Play.common.dataMenu.selectMain),
			"mouse 1.6 -3.5\nwait 0.1\nclick\nwait 1").run(Play.newSave(), "--scene", "menu");
		Assert.Equal(2, hover);
		Assert.Equal(3, key);
		double choose = p.at("sound MenuMain.sound[0]");
		// The first click lands near 4 s and the next after 5.1 s, so only the click after the
		// mouse moved may choose.
		Assert.True(choose > 5);
		Assert.Equal(2, Play.common.dataMenu.selectMain);
	}

	[Fact]
	public void rectangleHoldsItsEdgesOnly()
	{
		// Edges are inclusive and the box spans x 1 to 3 and y -1 to -1.5; offset (1,-1) shifts it
		// to x 2 to 4.
		CommonRect r = new CommonRect(1, -1, 2, 0.5f);
		Assert.True(r.isRect(0, 0, 1, -1));
		Assert.True(r.isRect(0, 0, 3, -1.5f));
		Assert.False(r.isRect(0, 0, 3.01f, -1.2f));
		Assert.False(r.isRect(0, 0, 2, -1.51f));
		Assert.False(r.isRect(0, 0, 2, -0.99f));
		Assert.True(r.isRect(1, -1, 4, -2.5f));
	}
}
