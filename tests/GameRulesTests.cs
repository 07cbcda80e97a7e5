using System;
using Xunit;
public class GameRulesTests
{
	[Fact]
	public void Explore()
	{
		var p = new Play("wait 0.5", (Action)(() => { var d = Play.common.dataGame; Console.Error.WriteLine("A scene=" + d.scene + " card0=" + d.card[0].id + " time=" + d.time); }),
			"wait 2", (Action)(() => { var d = Play.common.dataGame; Console.Error.WriteLine("B scene=" + d.scene + " score=" + d.score+ " time=" + d.time); }),
			"wait 6").run(Play.newSave(), "--scene", "game", "--seed", "1");
		Console.Error.WriteLine(p.output);
		Console.Error.WriteLine(p.warnings);
	}
}
