// Stand-in for the Unity engine, not Unity itself: the small host-side loop that the example drives.
// It keeps the running scene, runs frames (Start, Update, FixedUpdate and physics, animator,
// coroutines, OnGUI, end-of-frame destroys and scene loads), takes typed input and keeps a log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		internal const int Seed = 1;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroying = new List<Object>();
		internal static readonly HashSet<string> down = new HashSet<string>();
		internal static readonly Dictionary<string, int> held = new Dictionary<string, int>();
		internal static float mouseY;
		internal static readonly Dictionary<int, string> typed = new Dictionary<int, string>();
		internal static int fields;
		internal static readonly List<string> drawn = new List<string>();
		static readonly HashSet<string> pressed = new HashSet<string>();
		static string clicked;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// How each scene name is built (the example fills it).
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static string Scene { get; private set; }
		public static int Loads { get; private set; }
		public static bool Quitting { get; internal set; }
		public static readonly List<string> Logged = new List<string>();
		public static IReadOnlyList<string> Drawn { get { return drawn; } }
		public static IReadOnlyDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		sealed class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wake;
			public int frame;
		}

		static int frameCount;
		static List<Component> waking;

		// A new run: no objects, no saved values, time at 0 and the random seed anew.
		public static void Reset () {
			foreach (GameObject go in objects) {
				go.destroyed = true;
			}
			objects.Clear();
			destroying.Clear();
			routines.Clear();
			PlayerPrefs.values.Clear();
			Logged.Clear();
			drawn.Clear();
			pressed.Clear();
			held.Clear();
			typed.Clear();
			clicked = null;
			mouseY = 0;
			Time.timeScale = 1;
			Time.time = 0;
			Time.timeSinceLevelLoad = 0;
			Random.generator = new System.Random(Seed);
			Application.loading = null;
			Quitting = false;
			Scene = null;
		}

		// Prefab templates stay out of the running scene: scripts copy them with Instantiate.
		public static GameObject Template (GameObject go) {
			objects.Remove(go);
			go.template = true;
			foreach (Transform child in go.transform.children) {
				Template(child.gameObject);
			}
			return go;
		}

		// Loads a scene at once, as the end of a frame does after Application.LoadLevel.
		public static void Load (string name) {
			Application.loading = null;
			foreach (GameObject go in objects.ToArray()) {
				if (!go.destroyed && !KeptFromRoot(go)) {
					Drop(go);
				}
			}
			Time.timeSinceLevelLoad = 0;
			Scene = name;
			Loads++;
			Log("load " + name);
			// As in Unity, the scene's scripts wake once all its objects and fields are set.
			waking = new List<Component>();
			Scenes[name]();
			List<Component> woken = waking;
			waking = null;
			foreach (Component c in woken) {
				Awake(c);
			}
			EndDestroys();
		}

		static bool KeptFromRoot (GameObject go) {
			Transform t = go.transform;
			while (!(t.parent is null)) {
				t = t.parent;
			}
			return t.gameObject.kept;
		}

		public static void Press (string key) {
			Hold(key, 1);
		}

		// Down in the next frame and held for n frames.
		public static void Hold (string key, int frames) {
			pressed.Add(key);
			held[key] = frames;
		}

		public static void Mouse (float dy) {
			mouseY = dy;
		}

		// The button with this label (or, when blank, this style's name) answers true next frame.
		public static void Click (string name) {
			clicked = name;
		}

		public static void Type (int field, string text) {
			typed[field] = text;
		}

		public static void Log (string line) {
			Logged.Add(line);
		}

		public static void Frame () {
			frameCount++;
			down.Clear();
			down.UnionWith(pressed);
			pressed.Clear();
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;

			foreach (MonoBehaviour b in Behaviours()) {
				if (!b.started && b.enabled) {
					b.started = true;
					Send(b, "Start");
				}
			}
			Each("Update");
			if (Time.timeScale > 0) {
				Each("FixedUpdate");
				Physics2D.Step(Time.deltaTime);
				foreach (GameObject go in objects.ToArray()) {
					Animator animator = go.GetComponent<Animator>();
					if (animator) {
						animator.Step();
					}
				}
			}
			foreach (Routine r in routines.ToArray()) {
				if (r.frame != frameCount && Time.time >= r.wake) {
					Advance(r);
				}
			}
			drawn.Clear();
			fields = 0;
			Each("OnGUI");

			clicked = null;
			typed.Clear();
			mouseY = 0;
			foreach (string key in new List<string>(held.Keys)) {
				if (--held[key] <= 0) {
					held.Remove(key);
				}
			}
			EndDestroys();
			if (Application.loading != null) {
				Load(Application.loading);
			}
		}

		static void EndDestroys () {
			foreach (Object o in destroying.ToArray()) {
				GameObject go = o as GameObject;
				if (go) {
					go.transform.Attach(null);
					Drop(go);
				} else if (o is Component c) {
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			destroying.Clear();
			routines.RemoveAll(r => !r.owner);
		}

		// Its started scripts get OnDisable, then it and its children are gone.
		static void Drop (GameObject go) {
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.started && b.enabled) {
					Send(b, "OnDisable");
				}
			}
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children) {
				Drop(child.gameObject);
			}
		}

		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour) {
						all.Add((MonoBehaviour)c);
					}
				}
			}
			return all;
		}

		static void Each (string message) {
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started && b.enabled && b) {
					Send(b, message);
				}
			}
		}

		internal static void Awake (Component c) {
			if (waking != null) {
				waking.Add(c);
			} else if (c is MonoBehaviour && !c.gameObject.template) {
				Send((MonoBehaviour)c, "Awake");
			}
		}

		// Calls the method of that name on every script of the object, as Unity's messages do.
		internal static void SendMessage (GameObject go, string message, params object[] args) {
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour) {
					Send((MonoBehaviour)c, message, args);
				}
			}
		}

		// An IEnumerator that the method returns runs on as a coroutine; an exception is logged, as
		// Unity's console does, and the frame goes on.
		static void Send (MonoBehaviour b, string message, params object[] args) {
			MethodInfo m;
			Type type = b.GetType();
			if (!methods.TryGetValue((type, message), out m)) {
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					m = t.GetMethod(message, flags);
				}
				methods[(type, message)] = m;
			}
			if (m == null) {
				return;
			}
			try {
				IEnumerator steps = m.Invoke(b, m.GetParameters().Length == 0 ? null : args) as IEnumerator;
				if (steps != null) {
					Routine r = new Routine { owner = b, steps = steps };
					routines.Add(r);
					Advance(r);
				}
			} catch (TargetInvocationException e) {
				Fault(e.InnerException);
			}
		}

		// Runs a coroutine to its next yield; WaitForSeconds counts scaled time.
		static void Advance (Routine r) {
			r.frame = frameCount;
			try {
				if (!r.steps.MoveNext()) {
					routines.Remove(r);
					return;
				}
			} catch (Exception e) {
				routines.Remove(r);
				Fault(e);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.wake = wait == null ? float.MinValue : Time.time + wait.seconds;
		}

		static void Fault (Exception e) {
			Log(e.GetType().Name + ": " + e.Message);
		}

		internal static bool Button (string text, GUIStyle style) {
			string label = text != "" ? text : style == null ? "" : style.name;
			drawn.Add("[" + label + "]");
			return clicked != null && clicked == label;
		}
	}
}
