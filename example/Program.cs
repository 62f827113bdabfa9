/*
 * Turns typed lines into host input and frames, and prints what the scene shows after each. Start
 * resets the host and registers the scene builders before loading, so every run begins with no
 * objects and no saved values. Run queues input on the host, Step plays the frame that uses it,
 * and Screen reports the result and empties the log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

// Plays the game's scenes from typed commands, one a line, and prints the screen after each.
public static class Example {

	public static void Main (string[] args) {
		Console.Write(Start(args.Length > 0 ? string.Join(" ", args) : "menu"));
		string line;
		// The loop ends when a script calls Application.Quit or input runs out; a bad number or a
		// missing word prints the usage line and the loop goes on.
		while (!Host.Quitting && (line = Console.ReadLine()) != null) {
			try {
				Console.Write(Run(line));
			} catch (FormatException) {
				Console.Write(Usage);
			} catch (IndexOutOfRangeException) {
				Console.Write(Usage);
			}
		}
	}

	const string Usage = "commands: frames N, press KEY, hold KEY N, mouse DY, click NAME, type N TEXT, load SCENE, show NAME\n";

	// A new run that opens the named scene and plays its first frame.
	public static string Start (string scene) {
		Host.Reset();
		Scenes.Register();
		if (!Host.Scenes.ContainsKey(scene)) {
			return "no scene named " + scene + "; scenes: " + string.Join(", ", Host.Scenes.Keys) + "\n";
		}
		Host.Load(scene);
		Host.Frame();
		return Screen();
	}

	public static string Run (string command) {
		// Splits off the command word, then splits the rest once more, so "type 1 Ann Lee" gives
		// field 1 and the text "Ann Lee".
		string[] words = command.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		string[] args = rest.Split(' ', 2);
		switch (words[0]) {
		case "frames":
			// Plays N-1 frames here and the last one in Step, so "frames 3" runs three; zero or a
			// negative N still runs one.
			for (int i = int.Parse(rest); i > 1 && !Host.Quitting; i--) {
				Host.Frame();
			}
			break;
		case "press":
			Host.Press(rest);
			break;
		case "hold":
			Host.Hold(args[0], int.Parse(args[1]));
			// The key is down in the first of these frames and counts down once a frame, so it
			// stays held through all N, the last played by Step.
			for (int i = int.Parse(args[1]); i > 1 && !Host.Quitting; i--) {
				Host.Frame();
			}
			break;
		case "mouse":
			Host.Mouse(float.Parse(rest));
			break;
		case "click":
			Host.Click(rest);
			break;
		case "type":
			Host.Type(int.Parse(args[0]), args.Length > 1 ? args[1] : "");
			break;
		case "load":
			// Only marks the scene; it is built at the end of the frame Step plays, and Step then
			// plays its first frame.
			Application.LoadLevel(rest);
			break;
		case "show":
			return Show(rest);
		case "":
			return "";
		default:
			return Usage;
		}
		Step();
		return Screen();
	}

	// One frame; when it loads a scene, the new scene's first frame too.
	static void Step () {
		// Host.Load raises Loads, so a change means this frame ended in a load; the extra frame
		// runs the new scripts' Start and OnGUI.
		int loads = Host.Loads;
		Host.Frame();
		if (Host.Loads != loads && !Host.Quitting) {
			Host.Frame();
		}
	}

	// The scene, the time scale, what the last OnGUI drew, every GUIText, the saved values and the
	// log lines since the last command.
	public static string Screen () {
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene: " + Host.Scene + "   timeScale: " + Time.timeScale);
		s.AppendLine("gui: " + string.Join(" ", Host.Drawn));
		List<string> texts = new List<string>();
		foreach (GameObject go in Host.Objects) {
			GUIText text = go.GetComponent<GUIText>();
			if (text) {
				texts.Add(text.text);
			}
		}
		s.AppendLine("text: " + string.Join(" | ", texts));
		List<string> prefs = new List<string>();
		foreach (KeyValuePair<string, object> p in Host.Prefs) {
			prefs.Add(p.Key + "=" + p.Value);
		}
		s.AppendLine("prefs: " + string.Join(" ", prefs));
		foreach (string line in Host.Logged) {
			s.AppendLine("log: " + line);
		}
		// Each log line is printed once, after the command that caused it.
		Host.Logged.Clear();
		return s.ToString();
	}

	// An object's position, angle, velocity and its components' public fields.
	static string Show (string name) {
		GameObject go = Find(name);
		if (!go) {
			return "no object named " + name + "\n";
		}
		StringBuilder s = new StringBuilder();
		s.Append(go.name + " at " + go.transform.position + " angle " + go.transform.eulerAngles.z.ToString("0.00"));
		Rigidbody2D body = go.GetComponent<Rigidbody2D>();
		s.AppendLine(body ? " velocity " + body.velocity : "");
		foreach (Component c in go.GetComponents<Component>()) {
			List<string> fields = new List<string>();
			if (c is Behaviour) {
				fields.Add("enabled=" + ((Behaviour)c).enabled);
			}
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				fields.Add(f.Name + "=" + Text(f.GetValue(c)));
			}
			s.AppendLine("  " + c.GetType().Name + ": " + string.Join(" ", fields));
		}
		return s.ToString();
	}

	public static GameObject Find (string name) {
		foreach (GameObject go in Host.Objects) {
			if (go.name == name) {
				return go;
			}
		}
		return null;
	}

	static string Text (object value) {
		// The bool test prints a destroyed object as null; strings skip the collection case
		// because they enumerate as characters.
		if (value is UnityEngine.Object) {
			return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "null";
		}
		if (value is IEnumerable && !(value is string)) {
			List<string> items = new List<string>();
			foreach (object item in (IEnumerable)value) {
				items.Add(Text(item));
			}
			return "[" + string.Join(", ", items) + "]";
		}
		return value == null ? "null" : value.ToString();
	}
}
