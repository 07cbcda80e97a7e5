using System;
using System.IO;
using Xunit;

/// <summary>
/// The start: title, opening, the save file that marks the opening seen, and the message box of an
/// unreadable save file.
/// </summary>
public class StartTests
{
	[Fact]
	public void titleGoesToOpeningOnFirstStartAndOpeningMarksItSeen()
	{
		string save = Play.newSave();
		Play p = new Play("wait 5\nkey Return\nwait 3",
			(Action)(() => Play.common.dataSave.stage[3].hiScore = 1234),
			"wait 40").run(save);
		Assert.True(p.at("load opening") > 0);
		Assert.True(p.at("load menu") > p.at("load opening"));
		Assert.Equal("1", File.ReadAllLines(Path.Combine(save, "save.txt"))[0]);

		// Next start: the save is read back, and the title goes straight to the menu.
		int hiScore = 0;
		p = new Play("wait 5\nkey Return\nwait 3", (Action)(() => hiScore = Play.common.dataSave.stage[3].hiScore)).run(save);
		Assert.Equal(1234, hiScore);
		Assert.True(p.at("load menu") > 0);
		Assert.Equal(-1, p.at("load opening"));
	}

	[Fact]
	public void titleWaitsForTheMessageOfAnUnreadableSaveFile()
	{
		string save = Play.newSave();
		File.WriteAllText(Path.Combine(save, "save.txt"), "broken\n");
		Play p = new Play("wait 5\nkey Return\nwait 2\nshow GameData/MessageBox\nmouse 4 -3.6\nwait 0.1\n" +
			"show GameData/MessageBox/MessageBoxButton\nclick\nwait 5\nkey Return\nwait 3\nshow GameData/MessageBox").run(save);
		Assert.True(p.at("GameData/MessageBox/MessageError sprite=MessageError#0") > 0);
		double hover = p.at("MessageBoxButton sprite=MessageBoxButton#1");
		Assert.True(hover > 0);
		Assert.True(p.at("sound TitleManager.sound") > hover);
		Assert.True(p.at("load opening") > hover);
		Assert.True(p.at("GameData/MessageBox missing") > hover);
	}

	[Fact]
	public void openingFromTheMenuIsSkipped()
	{
		Play p = new Play("wait 4\nkey UpArrow\nkey UpArrow\nkey Return\nwait 4\nkey Return\nwait 4").run(Play.newSave(), "--scene", "menu");
		double opening = p.at("load opening");
		Assert.True(opening > 0);
		Assert.InRange(p.at("load menu", opening), opening, opening + 10);

		// Played to its end: Return during the last fade-out skips nothing.
		p = new Play("wait 4\nkey UpArrow\nkey UpArrow\nkey Return\nwait 34\nkey Return\nwait 4").run(Play.newSave(), "--scene", "menu");
		Assert.True(p.at("load menu", p.at("load opening")) > 0);
		Assert.Equal(-1, p.at("sound OpeningManager.sound"));
	}
}
