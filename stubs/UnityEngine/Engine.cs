// Plain stand-in for the Unity engine's frame loop: the object list, the lifecycle calls (Awake,
// Start, Update, LateUpdate) found by reflection, SendMessage by name, animation clips known by
// name with their events, input state and the trace output. The Player drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Clip
	{
		public float length = 0.5f;
		public List<(float time, string method, object value)> events = new List<(float, string, object)>();
	}

	public static class Engine
	{
		public static List<GameObject> roots = new List<GameObject>();
		public static Dictionary<string, Clip> clips = new Dictionary<string, Clip>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool[] mouseDown = new bool[3];
		public static bool[] mouseUp = new bool[3];
		public static string nextLevel;
		public static bool quit;
		public static int errors;
		public static TextWriter output = Console.Out;
		public static TextWriter warnings = Console.Error;
		static readonly List<GameObject> destroyed = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		//--- 全体を初期化
		public static void reset(int seed)
		{
			roots.Clear();
			clips.Clear();
			keys.Clear();
			destroyed.Clear();
			nextLevel = null;
			quit = false;
			errors = 0;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Random.generator = new System.Random(seed);
			Input.mousePosition = new Vector3(0, 0, 0);
		}

		public static void trace(string line) { output.WriteLine(Time.time.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + line); }
		public static void warn(string line) { warnings.WriteLine("warning: " + line); }

		//--- 1フレーム
		public static void frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			List<GameObject> live = activeObjects();
			foreach (GameObject g in live) {
				foreach (Component c in g.components.ToArray()) {
					if (c is MonoBehaviour m && !m.started && g.activeInHierarchy) { m.started = true; call(c, "Start"); }
				}
			}
			foreach (GameObject g in live) each(g, "Update");
			foreach (GameObject g in live) if (g.activeInHierarchy) animate(g.animation);
			foreach (GameObject g in live) each(g, "LateUpdate");
			foreach (GameObject g in destroyed) {
				// Destroyed objects are only unlinked and dropped from the roots at the end of the
				// frame, and no OnDestroy is sent, unlike Unity.
				if (g.transform.parent != null) g.transform.parent = null;
				roots.Remove(g);
			}
			destroyed.Clear();
			mouseDown = new bool[3];
			mouseUp = new bool[3];
		}

		static void each(GameObject g, string name)
		{
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour) call(c, name);
		}

		public static List<GameObject> activeObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject g in roots.ToArray()) collect(g, list, true);
			return list;
		}

		static void collect(GameObject g, List<GameObject> list, bool activeOnly)
		{
			if (activeOnly && !g.activeSelf) return;
			list.Add(g);
			foreach (Transform t in g.transform.children.ToArray()) collect(t.gameObject, list, activeOnly);
		}

		//--- アニメーション：時間とイベント
		static void animate(Animation a)
		{
			foreach (KeyValuePair<string, AnimationState> s in new List<KeyValuePair<string, AnimationState>>(a.states)) {
				if (!s.Value.playing) continue;
				clips.TryGetValue(s.Key, out Clip clip);
				clip = clip ?? new Clip();
				float before = s.Value.time;
				float after = before + Time.deltaTime;
				if (after >= clip.length) {
					s.Value.playing = false;
					s.Value.time = 0;
				} else {
					s.Value.time = after;
				}
				foreach (var e in clip.events) {
					if ((e.time > before || (e.time == 0 && before == 0)) && e.time <= after) {
						sendMessage(a.gameObject, e.method, e.value, e.value != null);
					}
				}
			}
		}

		//--- 反射で一番派生したメソッドを探す
		static MethodInfo method(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name + args), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
				}
				if (found != null) break;
			}
			methods[(type, name + args)] = found;
			return found;
		}

		static void invoke(Component c, MethodInfo m, object[] args)
		{
			try {
				m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				errors++;
				warnings.WriteLine("exception in " + c.GetType().Name + "." + m.Name + " (" + c.gameObject.path + "): " + e.InnerException);
			}
		}

		public static void call(Component c, string name)
		{
			MethodInfo m = method(c.GetType(), name, 0);
			if (m != null) invoke(c, m, null);
		}

		public static void sendMessage(GameObject g, string name, object value, bool hasValue)
		{
			if (!g.activeInHierarchy) {
				warn("SendMessage " + name + " to inactive " + g.path);
				return;
			}
			bool received = false;
			foreach (Component c in g.components.ToArray()) {
				MethodInfo m = method(c.GetType(), name, hasValue ? 1 : 0) ?? method(c.GetType(), name, hasValue ? 0 : 1);
				if (m == null) continue;
				received = true;
				invoke(c, m, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
			if (!received) warn("SendMessage " + name + " has no receiver on " + g.path);
		}

		//--- Awake：初めてアクティブになった時
		public static void awake(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			List<GameObject> list = new List<GameObject>();
			collect(g, list, true);
			foreach (GameObject o in list) {
				if (o.awoken) continue;
				o.awoken = true;
				foreach (Component c in o.components.ToArray()) if (c is MonoBehaviour) call(c, "Awake");
			}
		}

		public static GameObject find(string path)
		{
			string[] parts = path.Split(new[] { '/' }, 2);
			foreach (GameObject g in activeObjects()) {
				if (g.name != parts[0]) continue;
				if (parts.Length == 1) return g;
				Transform t = g.transform.Find(parts[1]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		//--- Instantiate：ツリーを複製、公開フィールドをコピー、Awake
		public static GameObject instantiate(GameObject original)
		{
			GameObject g = copy(original, original.name + "(Clone)");
			// The clone is always made active here, while Unity's Instantiate keeps the original's
			// active state, so in Unity an inactive prefab gives an inactive clone.
			g.SetActive(true);
			return g;
		}

		public static GameObject copy(GameObject original, string name)
		{
			GameObject g = new GameObject(name);
			g.active = false;
			// Of the four built-in components only position, the renderer's enabled flag, the
			// sprite and the audio clip are copied, so color, sortingOrder, volume and animation
			// states start at their defaults, unlike Unity, which clones them all.
			g.transform.localPosition = original.transform.localPosition;
			g.renderer.enabled = original.renderer.enabled;
			((SpriteRenderer)g.renderer).sprite = ((SpriteRenderer)original.renderer).sprite;
			g.audio.clip = original.audio.clip;
			for (int i = 4; i < original.components.Count; i++) {
				Component from = original.components[i];
				Component to = g.add(from.GetType());
				foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
					// Field values are copied as they are, so a field that points into the
					// original's own tree still points there, whereas Unity redirects such
					// references to the matching objects in the clone.
					if (f.DeclaringType != typeof(Component) && f.Name != "started") f.SetValue(to, f.GetValue(from));
				}
			}
			foreach (Transform t in original.transform.children) {
				GameObject child = copy(t.gameObject, t.gameObject.name);
				child.active = t.gameObject.activeSelf;
				child.transform.parent = g.transform;
			}
			return g;
		}

		public static void destroy(GameObject g) { destroyed.Add(g); }
	}
}
