using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The game scene's flow: start, pause menu and its three choices, speed, the result and the way back
/// to the stage picker.
/// </summary>
public class GameFlowTests
{
	static Play game(params object[] script)
	{
		return new Play(script).run(Play.newSave(), "--scene", "game");
	}

	// Title -> menu -> stage select -> stage 1, as a user who has seen the opening.
	const string TO_GAME = "wait 4\nkey Return\nwait 3\nkey Return\nwait 3\nkey Return\nwait 8\n";

	static string seenSave()
	{
		string save = Play.newSave();
		string[] lines = new string[11];
		Array.Fill(lines, "0,0,0,0,0,0");
		lines[0] = "1";
		File.WriteAllLines(Path.Combine(save, "save.txt"), lines);
		return save;
	}

	[Fact]
	public void pauseResumesRestartsOrGoesBackToTheStagePicker()
	{
		// Resume (Escape): turns go on.
		Play p = new Play(TO_GAME + "key Return\nwait 1\nkey Escape\nwait 3").run(seenSave());
		double pause = p.at("sound GameManager.sound[8]");
		Assert.True(pause > p.at("load game"));
		Assert.True(p.at("sound GameManager.sound[0]", pause + 1) > 0);
		Assert.Equal(-1, p.at("load", pause));

		// Restart: the same stage loads again.
		p = new Play(TO_GAME + "key Return\nwait 1\nkey DownArrow\nkey Return\nwait 3").run(seenSave());
		Assert.True(p.at("load game", p.at("sound GameManager.sound[8]")) > 0);

		// Back to the menu: the stage picker opens, nothing is saved.
		string save = seenSave(), before = File.ReadAllText(Path.Combine(save, "save.txt"));
		p = new Play(TO_GAME + "key Return\nwait 1\nkey DownArrow\nkey DownArrow\nkey Return\nwait 3\nshow MenuManager").run(save);
		Assert.True(p.at("load menu", p.at("sound GameManager.sound[8]")) > 0);
		Assert.Contains("MenuManager sprite=MenuManager#1", p.output);
		Assert.Equal(before, File.ReadAllText(Path.Combine(save, "save.txt")));
	}

	[Fact]
	public void speedSwitchesByKeyAndButton()
	{
		float accel = 0, normal = 0;
		Play p = game("wait 4\nkey W\nwait 0.1", (Action)(() => accel = Time.timeScale),
			"mouse 6.2 -2.4\nwait 0.1\nclick\nwait 0.1", (Action)(() => normal = Time.timeScale));
		Assert.Equal(GameConst.TIME_SPEED, accel);
		Assert.Equal(GameConst.TIME_NORMAL, normal);
		Assert.True(p.at("sound GameManager.sound[14]", p.at("sound GameManager.sound[14]")) > 0);
	}

	[Fact]
	public void foodsSwapByMouseAfterAPressReleasedOffTheBelt()
	{
		// Press on food (1, 2), release over the empty area, then click food (3, 2).
		Play p = game("wait 4\nmouse 1.7 -4.33", (Action)(() => Engine.mouseDown[0] = true), "wait 0.02\nmouse 0.3 -5.7",
			(Action)(() => Engine.mouseUp[0] = true), "wait 0.02\nmouse 3 -4.33\nwait 0.1\nclick\nwait 0.5");
		double select = p.at("sound GameManager.sound[2]");
		Assert.True(select > 0);
		Assert.True(p.at("sound GameManager.sound[3]", select) > 0);
	}

	[Fact]
	public void stagePlayedToItsResultGoesBackToTheStagePicker()
	{
		string save = Play.newSave();
		float result = 0;
		Play p = new Play("wait 4\nkey W", (Action)(() => Play.common.dataGame.time = 2),
			"wait 8", (Action)(() => result = Time.timeScale), "key Return\nwait 4\nshow MenuManager").run(save, "--scene", "game");
		Assert.Equal(GameConst.TIME_NORMAL, result);
		double end = p.at("sound GameManager.sound[13]");
		Assert.True(end > 0);
		Assert.True(p.at("load menu") > end);
		Assert.Contains("MenuManager sprite=MenuManager#1", p.output);
		Assert.Equal(Play.common.dataGame.score.ToString(), File.ReadAllLines(Path.Combine(save, "save.txt"))[1].Split(',')[0]);
	}
}
