/*
 * Plays scripted input against the menu scene and checks which selection, sprites, sounds and
 * scene loads appear in the printed output. Sprite checks read every line printed at the time of a
 * show, and that time is found from the first line containing a given text.
 */
using System;
using System.IO;
using Xunit;

/// <summary>
/// The menu scene: main menu, stage select with its info panel, how-to and staff.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// Holds the option name, not a scene; each test passes "menu" after it.
	/// </summary>
	const string MENU = "--scene";

	[Fact]
	public void mainMenuMovesByHoverAndQuitsOnClick()
	{
		int hover = -1;
		Play p = new Play("wait 4\nmouse 1.5 -2.5\nwait 0.1", (Action)(() => hover = Play.common.dataMenu.selectMain),
			"mouse 2 -5.3\nwait 0.1\nclick\nwait 2\nwait 5").run(Play.newSave(), MENU, "menu");
		Assert.Equal(1, hover);
		Assert.True(p.at("sound MenuMain.sound[1]") > 4);
		Assert.True(p.at("quit") > p.at("sound MenuMain.sound[0]"));
		// The script's waits add up to 11.2 s, so an earlier end means the click quit the run.
		Assert.True(UnityEngine.Time.time < 8);
	}

	[Fact]
	public void stageSelectGoesBackAndStartsTheChosenStage()
	{
		Play p = new Play("wait 4\nkey Return\nwait 2\nkey Escape\nwait 2\nshow MenuManager\nkey Return\nwait 2\n" +
			"key RightArrow\nkey DownArrow\nkey Return\nwait 3").run(Play.newSave(), MENU, "menu");
		// The first MenuManager show comes after Escape, so main menu sprite 0 proves the way
		// back.
		Assert.Contains("MenuManager sprite=MenuManager#0", p.at(p.at("MenuManager sprite=")));
		Assert.True(p.at("load game") > 0);
		Assert.Equal(6, Play.common.stage);
	}

	[Fact]
	public void stageInfoShowsTheSelectedStagesRecords()
	{
		string save = Play.newSave();
		string[] lines = new string[11];
		Array.Fill(lines, "0,0,0,0,0,0");
		lines[0] = "1";
		lines[3] = "9875,12,0,0,0,0";
		File.WriteAllLines(Path.Combine(save, "save.txt"), lines);
		// Two DownArrows from the first stage select stage 3, then UpArrow selects stage 2; each
		// show prints that panel.
		Play p = new Play("wait 4\nkey Return\nwait 2\nkey DownArrow\nkey DownArrow\nwait 1\nshow MenuStage/StageInfo\n" +
			"key UpArrow\nwait 1\nshow MenuStage/StageInfo").run(save, MENU, "menu");
		double first = p.at("StageInfo");
		// The second panel is the first StageInfo line after the time of the first.
		string two = p.at(first), one = p.at(p.at("StageInfo", first));
		// hiscore 9,875 (digits 9, 8) and cook combo 12 on stage 3; stage 2 has no records.
		Assert.True(shows(two, "MenuStagePointNumber#9") && shows(two, "MenuStagePointNumber#8"));
		Assert.True(shows(two, "MenuStageComboNumber#1") && shows(two, "MenuStageNumber#3"));
		Assert.False(shows(one, "MenuStagePointNumber#9") || shows(one, "MenuStageComboNumber#1"));
		Assert.True(shows(one, "MenuStageNumber#2"));
	}

	static bool shows(string lines, string sprite)
	{
		// EndsWith makes the sprite name match whole, so #1 does not also match #12.
		return Array.Exists(lines.Split('\n'), l => l.EndsWith(" sprite=" + sprite));
	}

	[Fact]
	public void howtoShowsOnePageAndGoesBack()
	{
		Play p = new Play("wait 4\nkey DownArrow\nkey Return\nwait 2\nkey DownArrow\nkey DownArrow\nwait 1\nshow MenuHowto\n" +
			"mouse 6 -3\nwait 0.1\nrclick\nwait 2\nshow MenuManager").run(Play.newSave(), MENU, "menu");
		string page = p.at(p.at("MenuHowto/"));
		Assert.Equal(2, Play.common.dataMenu.selectHowto);
		Assert.Contains("HowtoName sprite=MenuHowtoName#2", page);
		// Only one page name may be drawn at a time.
		Assert.Single(page.Split('\n'), l => l.Contains("HowtoName"));
		Assert.Contains("MenuManager sprite=MenuManager#0", p.at(p.at("MenuManager sprite=")));
	}

	[Fact]
	public void staffShowsTheCreditsAndGoesBack()
	{
		// The eight-second wait is long enough for data sprite 9 to be shown before Escape.
		Play p = new Play("wait 4\nkey DownArrow\nkey DownArrow\nkey Return\nwait 8\nshow MenuStaff\nkey Escape\nwait 2\nshow MenuManager")
			.run(Play.newSave(), MENU, "menu");
		string staff = p.at(p.at("MenuStaff/"));
		Assert.Contains("sprite=MenuStaffData#9", staff);
		Assert.Contains("sprite=MenuStaffKobito#", staff);
		Assert.True(p.at("sound MenuStaff.soundCancel") > 0);
		Assert.Contains("MenuManager sprite=MenuManager#0", p.at(p.at("MenuManager sprite=")));
	}
}
