// Plain stand-in for the Unity engine API: only the members that the game's scripts call, written
// from those callers. Objects, components, messages, animations by name, sound as trace lines,
// input and time are driven by Engine (Engine.cs), which the Player runs frame by frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, UpArrow, DownArrow, LeftArrow, RightArrow, Return, Escape, Space, Q, W }

	public struct Vector2
	{
		public float x, y;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Object
	{
		public string name;

		public static Object Instantiate(Object original) { return Engine.instantiate((GameObject)original); }
		/// <summary>
		/// Destroying a component removes its whole GameObject here, while Unity's Destroy on a
		/// component removes only that component.
		/// </summary>
		public static void Destroy(Object obj) { Engine.destroy(obj as GameObject ?? ((Component)obj).gameObject); }
		public static void DontDestroyOnLoad(Object obj) { (obj as GameObject ?? ((Component)obj).gameObject).keep = true; }
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		public bool keep;
		public bool awoken;
		internal bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			// Each object gets all four components, unlike Unity's new GameObject, which has only
			// a Transform.
			add(typeof(Transform));
			add(typeof(Animation));
			add(typeof(AudioSource));
			add(typeof(SpriteRenderer));
			Engine.roots.Add(this);
		}

		public Component add(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Animation animation { get { return (Animation)components[1]; } }
		public AudioSource audio { get { return (AudioSource)components[2]; } }
		public Renderer renderer { get { return (Renderer)components[3]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T) return c as T;
			return null;
		}

		public void SetActive(bool value)
		{
			// Activation sends only Awake, once per object, and unlike Unity no OnEnable or
			// OnDisable is ever sent.
			active = value;
			if (value) Engine.awake(this);
		}

		public void SendMessage(string methodName) { Engine.sendMessage(this, methodName, null, false); }
		public void SendMessage(string methodName, object value) { Engine.sendMessage(this, methodName, value, true); }

		public static GameObject Find(string path) { return Engine.find(path); }

		public string path { get { return transform.parent == null ? name : transform.parent.gameObject.path + "/" + name; } }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public bool started;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		public readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Engine.roots.Remove(gameObject);
				// localPosition is kept, so the world position moves with the new parent, while
				// Unity's parent setter keeps the world position instead.
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else Engine.roots.Add(gameObject);
			}
		}

		public Vector3 position
		{
			// Rotation and scale are ignored here, unlike in Unity's world position.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}
	}

	public class AnimationState
	{
		public float time;
		public bool playing;
	}

	public class Animation : Behaviour
	{
		public readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string clip]
		{
			get
			{
				// An unknown clip name gets a new state instead of Unity's null, so Play starts it
				// and always returns true, where Unity returns false for a clip the Animation
				// lacks.
				if (!states.TryGetValue(clip, out AnimationState s)) states[clip] = s = new AnimationState();
				return s;
			}
		}

		public bool Play(string clip)
		{
			foreach (KeyValuePair<string, AnimationState> s in states) {
				if (s.Key != clip && s.Value.playing) { s.Value.playing = false; s.Value.time = 0; }
			}
			this[clip].playing = true;
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values) { s.playing = false; s.time = 0; }
		}

		public void Stop(string clip)
		{
			this[clip].playing = false;
			this[clip].time = 0;
		}

		public bool IsPlaying(string clip) { return states.TryGetValue(clip, out AnimationState s) && s.playing; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		public void PlayOneShot(AudioClip c) { Engine.trace("sound " + (c == null ? "none" : c.name)); }
		public void Play() { Engine.trace("bgm play " + (clip == null ? "none" : clip.name)); }
		public void Stop() { Engine.trace("bgm stop " + (clip == null ? "none" : clip.name)); }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Camera
	{
		public static Camera main = new Camera();

		// The screen is 800x600 pixels and shows world x 0..8, y -6..0.
		public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3(p.x / 100f, p.y / 100f - 6f, 0); }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return Engine.mouseDown[button]; }
		public static bool GetMouseButtonUp(int button) { return Engine.mouseUp[button]; }
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Random
	{
		public static System.Random generator = new System.Random(0);
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		/// <summary>
		/// The result never reaches max, while Unity's float Range can return max itself.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Application
	{
		public static string persistentDataPath;
		public static string streamingAssetsPath;
		public static void LoadLevel(string name) { Engine.nextLevel = name; }
		public static void Quit() { Engine.quit = true; Engine.trace("quit"); }
	}
}
