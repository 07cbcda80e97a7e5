// Plain stand-in for the Unity player, and the program's start: builds the persistent GameData
// object and each scene from its table (scenes/<name>.txt), holds the clip table, runs the game at
// a fixed 1/60 s a frame and plays an input script read from standard input.
//   dotnet run --project stubs/Player -- [--scene title] [--save DIR] [--seed N] < input.txt
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public class Player
{
	/// <summary>
	/// Every frame advances by exactly this step (times Time.timeScale), whereas a Unity player's
	/// deltaTime follows the real time that has passed.
	/// </summary>
	const float STEP = 1f / 60f;
	static readonly Assembly game = Assembly.Load("Assembly-CSharp");
	static string root;
	static Dictionary<string, GameObject> prefabs;

	public static int Main(string[] args)
	{
		return run(args, Console.In, Console.Out, Console.Error);
	}

	//--- 引数、GameData、最初のシーン、入力スクリプト
	public static int run(string[] args, TextReader input, TextWriter output, TextWriter errors)
	{
		string scene = "title";
		string save = Path.Combine(Path.GetTempPath(), "game-save");
		int seed = 0;
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--scene") scene = args[i + 1];
			else if (args[i] == "--save") save = args[i + 1];
			else if (args[i] == "--seed") seed = int.Parse(args[i + 1]);
		}
		root = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "Game.slnx"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
		Directory.CreateDirectory(save);
		Engine.reset(seed);
		Engine.output = output;
		Engine.warnings = errors;
		Application.streamingAssetsPath = Path.Combine(root, "data");
		Application.persistentDataPath = save;
		Engine.trace("save " + save);

		build("GameData");
		build(scene);
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null) {
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			switch (w[0]) {
				case "wait": frames(seconds(w[1])); break;
				case "key": hold(w[1], 0); break;
				case "hold": hold(w[1], seconds(w[2])); break;
				case "mouse": Input.mousePosition = new Vector3(number(w[1]) * 100f, (number(w[2]) + 6f) * 100f, 0); break;
				case "click": click(0); break;
				case "rclick": click(1); break;
				case "show": show(w[1]); break;
				case "quit": return Engine.errors;
				default: errors.WriteLine("warning: unknown command " + line); break;
			}
		}
		return Engine.errors;
	}

	static float number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	static int seconds(string s) { return (int)Math.Round(number(s) * 60); }

	//--- フレームを進める、シーン切替は最後に
	static void frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++) {
			Engine.frame(STEP);
			if (Engine.nextLevel != null) {
				string next = Engine.nextLevel;
				Engine.nextLevel = null;
				// On a scene change the roots not kept by DontDestroyOnLoad are only dropped from
				// the list, and no OnDisable or OnDestroy is sent, unlike Unity, which sends both
				// when it unloads a scene.
				Engine.roots.RemoveAll(g => !g.keep);
				build(next);
			}
		}
	}

	static void hold(string name, int count)
	{
		KeyCode key = Enum.Parse<KeyCode>(name);
		Engine.keys.Add(key);
		frames(Math.Max(count, 1));
		Engine.keys.Remove(key);
		frames(1);
	}

	static void click(int button)
	{
		Engine.mouseDown[button] = true;
		frames(1);
		Engine.mouseUp[button] = true;
		frames(1);
	}

	//--- 表示中のレンダラー
	static void show(string path)
	{
		GameObject g = GameObject.Find(path);
		if (g == null) {
			Engine.trace(path + " missing");
			return;
		}
		foreach (GameObject o in Engine.activeObjects()) {
			if (!(o == g || o.path.StartsWith(g.path + "/")) || !o.renderer.enabled) continue;
			Sprite s = ((SpriteRenderer)o.renderer).sprite;
			Engine.trace(o.path + " sprite=" + (s == null ? "-" : s.name));
		}
	}

	//--- シーン表からオブジェクトを作る
	static void build(string scene)
	{
		if (scene != "GameData") Engine.trace("load " + scene);
		prefabs = new Dictionary<string, GameObject>();
		List<GameObject> made = new List<GameObject>();
		List<GameObject> stack = new List<GameObject>();
		Dictionary<GameObject, string[]> flags = new Dictionary<GameObject, string[]>();
		foreach (string raw in File.ReadAllLines(Path.Combine(root, "stubs/Player/scenes", scene + ".txt"))) {
			string text = raw.TrimEnd();
			if (text.Trim().Length == 0 || text.Trim().StartsWith("#")) continue;
			int depth = (text.Length - text.TrimStart().Length) / 2;
			string[] w = text.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w[0] == "clip") {
				Clip clip = new Clip { length = number(w[2]) };
				for (int i = 3; i < w.Length; i++) {
					string[] e = w[i].Split(':');
					clip.events.Add((e[0] == "end" ? clip.length : number(e[0]), e[1], e.Length > 2 ? (object)int.Parse(e[2]) : null));
				}
				Engine.clips[w[1]] = clip;
				continue;
			}
			bool prefab = w[0] == "prefab" && depth == 0;
			GameObject g = new GameObject(w[prefab ? 1 : 0]);
			flags[g] = w;
			for (int i = prefab ? 2 : 1; i < w.Length; i++) {
				if (w[i] == "inactive") g.SetActive(false);
				else if (w[i] == "bgm") g.audio.clip = new AudioClip(w[prefab ? 2 : 1] + ".bgm");
				else if (char.IsUpper(w[i][0])) g.add(game.GetType(w[i]) ?? throw new Exception("no class " + w[i]));
			}
			stack.RemoveRange(depth, stack.Count - depth);
			if (depth > 0) g.transform.parent = stack[depth - 1].transform;
			else if (prefab) { Engine.roots.Remove(g); prefabs[g.name] = g; }
			else made.Add(g);
			stack.Add(g);
		}
		foreach (KeyValuePair<GameObject, string[]> f in flags) fill(f.Key, f.Value);
		foreach (GameObject g in made) Engine.awake(g);
	}

	//--- 公開フィールド：プレハブ、音、スプライト
	static void fill(GameObject g, string[] w)
	{
		Dictionary<string, int> counts = new Dictionary<string, int>();
		foreach (string t in w) {
			string[] kv = t.Split('=');
			if (kv.Length == 2) counts[kv[0]] = int.Parse(kv[1]);
		}
		// Public GameObject, AudioClip and sprite-array fields are filled here from the scene
		// table's names and counts (40 sprites unless a sprites=N word gives another count), not
		// from values stored with the scene as in Unity.
		for (int i = 4; i < g.components.Count; i++) {
			Component c = g.components[i];
			string cls = c.GetType().Name;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
				if (f.FieldType == typeof(GameObject) && prefabs.ContainsKey(f.Name)) f.SetValue(c, prefabs[f.Name]);
				else if (f.FieldType == typeof(GameObject) && f.Name.StartsWith("pre")) Engine.warn("no prefab " + f.Name + " for " + cls);
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(cls + "." + f.Name));
				else if (f.FieldType == typeof(AudioClip[])) {
					AudioClip[] a = new AudioClip[counts.TryGetValue(f.Name, out int n) ? n : 1];
					for (int j = 0; j < a.Length; j++) a[j] = new AudioClip(cls + "." + f.Name + "[" + j + "]");
					f.SetValue(c, a);
				}
				else if (f.FieldType == typeof(Sprite[])) {
					Sprite[] a = new Sprite[counts.TryGetValue("sprites", out int n) ? n : 40];
					for (int j = 0; j < a.Length; j++) a[j] = new Sprite(cls + "#" + j);
					f.SetValue(c, a);
				}
			}
		}
	}
}
