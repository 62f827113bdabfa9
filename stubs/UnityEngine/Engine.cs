// Stand-in for the Unity engine, not Unity itself: time, input, saved values, scenes, sound, assets,
// animator, renderer and camera, with only the members the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	// A frame is 0.02 s of game time, scaled by timeScale.
	public static class Time {
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	// Answers from the keys, buttons and mouse motion the host was given for this frame.
	public static class Input {
		public static bool GetKeyDown (string name) {
			return Host.down.Contains(name);
		}

		public static bool GetKey (KeyCode key) {
			return Host.held.ContainsKey(key == KeyCode.UpArrow ? "up" : "down");
		}

		public static bool GetButtonDown (string name) {
			return Host.down.Contains(name);
		}

		public static float GetAxis (string name) {
			return name == "Mouse Y" ? Host.mouseY : 0;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt (string key, int defaultValue = 0) {
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static string GetString (string key, string defaultValue = "") {
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static bool HasKey (string key) {
			return values.ContainsKey(key);
		}

		public static void DeleteKey (string key) {
			values.Remove(key);
		}

		public static void Save () {
		}
	}

	public static class Application {
		internal static string loading;

		public static bool isLoadingLevel { get { return loading != null; } }

		// Loads at the end of the frame; an unknown name is logged and nothing loads.
		public static void LoadLevel (string name) {
			if (!Host.Scenes.ContainsKey(name)) {
				Host.Log("no scene named " + name);
				return;
			}
			loading = name;
		}

		public static void Quit () {
			Host.Log("quit");
			Host.Quitting = true;
		}
	}

	public class AudioClip : Object {
	}

	public class Font : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class AudioSource : Behaviour {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Host.Log("sound " + (clip ? clip.name : "(none)"));
		}
	}

	// Assets are blank placeholders.
	public static class Resources {
		public static Object Load (string path, Type type) {
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = path;
			return asset;
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// Stands in for the missing animation controllers: a bool set to true plays the state of that
	// name in the next animator step, which calls the method of that name on this object, as the
	// clip's animation event would.
	public class Animator : Behaviour {
		Dictionary<string, object> values = new Dictionary<string, object>();
		List<string> playing = new List<string>();

		public void SetBool (string name, bool value) {
			values[name] = value;
			if (value && !playing.Contains(name)) {
				playing.Add(name);
			}
		}

		public void SetFloat (string name, float value) {
			values[name] = value;
		}

		internal void Step () {
			List<string> states = playing;
			playing = new List<string>();
			foreach (string state in states) {
				if (values[state].Equals(true)) {
					Host.SendMessage(gameObject, state);
				}
			}
		}

		internal override Component Copy () {
			Animator copy = (Animator)base.Copy();
			copy.values = new Dictionary<string, object>(values);
			copy.playing = new List<string>();
			return copy;
		}
	}

	// A box of the given size at its object's position.
	public class Renderer : Component {
		public Vector3 size = new Vector3(1, 1, 0);

		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	// Orthographic, looking at the rectangle around its object's position.
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				foreach (GameObject go in Host.objects) {
					Camera c = go.GetComponent<Camera>();
					if (c) {
						return c;
					}
				}
				return null;
			}
		}
	}

	public static class GeometryUtility {
		// The four sides of the camera's view; depth is not bounded.
		public static Plane[] CalculateFrustumPlanes (Camera camera) {
			Vector3 c = camera.transform.position;
			float h = camera.orthographicSize, w = h * Screen.width / Screen.height;
			return new Plane[] {
				new Plane(new Vector3(1, 0, 0), w - c.x),
				new Plane(new Vector3(-1, 0, 0), w + c.x),
				new Plane(new Vector3(0, 1, 0), h - c.y),
				new Plane(new Vector3(0, -1, 0), h + c.y)
			};
		}

		// False when the box lies wholly behind one of the planes.
		public static bool TestPlanesAABB (Plane[] planes, Bounds bounds) {
			Vector3 min = bounds.min, max = bounds.max;
			foreach (Plane p in planes) {
				Vector3 n = p.normal;
				float far = n.x * (n.x >= 0 ? max.x : min.x) + n.y * (n.y >= 0 ? max.y : min.y) + n.z * (n.z >= 0 ? max.z : min.z);
				if (far + p.distance < 0) {
					return false;
				}
			}
			return true;
		}
	}
}
