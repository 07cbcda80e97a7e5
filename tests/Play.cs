using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the Player as the program's start does, with an input script whose lines may be mixed with
/// steps that look at or set the running game, and keeps what it printed.
/// </summary>
public class Play : TextReader
{
	readonly Queue<object> items = new Queue<object>();
	public string output;
	public string warnings;
	public int errors;

	public Play(params object[] script)
	{
		foreach (object o in script) {
			if (o is string s) foreach (string line in s.Split('\n')) items.Enqueue(line);
			else items.Enqueue(o);
		}
	}

	public override string ReadLine()
	{
		while (items.Count > 0 && items.Peek() is Action a) { items.Dequeue(); a(); }
		return items.Count > 0 ? (string)items.Dequeue() : null;
	}

	public Play run(string save, params string[] args)
	{
		StringWriter o = new StringWriter(), w = new StringWriter();
		List<string> all = new List<string>(args) { "--save", save };
		errors = Player.run(all.ToArray(), this, o, w);
		output = o.ToString();
		warnings = w.ToString();
		Assert.Equal(0, errors);
		Assert.Equal("", warnings);
		return this;
	}

	/// <summary>
	/// Game time of the first output line after time `after` that contains text, or -1.
	/// </summary>
	public double at(string text, double after = -1)
	{
		foreach (string line in output.Split('\n')) {
			int space = line.IndexOf(' ');
			if (space < 0 || !line.Contains(text)) continue;
			double time = double.Parse(line.Substring(0, space), System.Globalization.CultureInfo.InvariantCulture);
			if (time > after) return time;
		}
		return -1;
	}

	/// <summary>
	/// The output lines printed at that game time (a show prints all its lines at once).
	/// </summary>
	public string at(double time)
	{
		string prefix = time.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " ";
		return string.Join("\n", Array.FindAll(output.Split('\n'), l => l.StartsWith(prefix)));
	}

	public static string newSave()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	public static CommonData common { get { return GameObject.Find("GameData").GetComponent<CommonData>(); } }
}
