// Stand-in for Unity's immediate-mode GUI, not Unity itself: nothing is drawn on a screen; each call
// is written down for the host to print, and a button answers true when the host clicked it.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Screen {
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	public class GUIStyle {
		public string name = "";
		public Font font;
		public int fontSize;

		public GUIStyle () {
		}

		public GUIStyle (GUIStyle other) {
			name = other.name;
			font = other.font;
			fontSize = other.fontSize;
		}
	}

	public class GUISkin {
		public Font font;
		public GUIStyle button = new GUIStyle();
	}

	public class GUILayoutOption {
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	public class GUITexture : Behaviour {
		public Texture texture;
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();

		public static bool Button (Rect position, string text) {
			return Host.Button(text, null);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Host.Button(text, style);
		}

		public static void DrawTexture (Rect position, Texture image) {
		}
	}

	public static class GUILayout {
		public static void BeginHorizontal () {
		}

		public static void EndHorizontal () {
		}

		public static void Space (float pixels) {
		}

		public static GUILayoutOption Width (float width) {
			return new GUILayoutOption();
		}

		public static void Label (string text, params GUILayoutOption[] options) {
			Host.drawn.Add(text);
		}

		// The host's typed text replaces the field's text.
		public static string TextField (string text) {
			int field = ++Host.fields;
			string typed;
			if (Host.typed.TryGetValue(field, out typed)) {
				text = typed;
			}
			Host.drawn.Add("{" + field + ": " + text + "}");
			return text;
		}

		public static bool Button (string text, GUIStyle style) {
			return Host.Button(text, style);
		}
	}
}
