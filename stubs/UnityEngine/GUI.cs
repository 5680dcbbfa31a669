// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout, GUIStyle, GUISkin,
// GUIContent): only the members that the scripts call. Nothing is drawn: each call records what it
// would draw in GUI.drawn for the frame; text is measured in a fixed-width font. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine {

	public class GUIContent {
		public string text;
		public Texture image;

		public GUIContent (string text) { this.text = text; }

		public GUIContent (Texture image) { this.image = image; }
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		/// <summary>
		/// The fixed-width font's size of one character.
		/// </summary>
		const float charWidth = 8, lineHeight = 16;

		public string name;
		public GUIStyleState normal = new GUIStyleState();

		/// <summary>
		/// Text by its length in the fixed-width font, an image by its size.
		/// </summary>
		public Vector2 CalcSize (GUIContent content) {
			if (content.image != null) return new Vector2(content.image.width, content.image.height);
			if (string.IsNullOrEmpty(content.text)) return Vector2.zero;
			return new Vector2(content.text.Length * charWidth, lineHeight);
		}
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle button = new GUIStyle { name = "button" };
		public GUIStyle textField = new GUIStyle { name = "textfield" };

		public GUIStyle GetStyle (string styleName) {
			foreach (GUIStyle style in new[] { label, button, textField })
				if (string.Compare(style.name, styleName, true) == 0) return style;
			return null;
		}
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();

		/// <summary>
		/// What the GUI calls drew this frame, in order; a GUILayout call has an empty rect.
		/// </summary>
		public static List<KeyValuePair<Rect, GUIContent>> drawn = new List<KeyValuePair<Rect, GUIContent>>();

		internal static void Record (Rect position, GUIContent content) {
			drawn.Add(new KeyValuePair<Rect, GUIContent>(position, content));
		}

		/// <summary>
		/// The mouse in GUI coordinates: y grows downward.
		/// </summary>
		internal static Vector2 Mouse () {
			return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}

		public static void Label (Rect position, Texture image) { Record(position, new GUIContent(image)); }

		public static void Label (Rect position, string text, GUIStyle style) { Record(position, new GUIContent(text)); }

		/// <summary>
		/// True in the frame the host presses the left button with the mouse inside the rect.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			Record(position, new GUIContent(text));
			return Input.GetMouseButtonDown(0) && position.Contains(Mouse());
		}

		/// <summary>
		/// The field has focus while the mouse is over it; then it takes Input.inputString.
		/// </summary>
		public static string TextField (Rect position, string text, GUIStyle style) {
			if (position.Contains(Mouse())) text += Input.inputString;
			Record(position, new GUIContent(text));
			return text;
		}
	}

	public static class GUILayout {
		public static void Label (string text) { GUI.Record(new Rect(), new GUIContent(text)); }

		/// <summary>
		/// True while the host holds the left mouse button.
		/// </summary>
		public static bool RepeatButton (Texture image) {
			GUI.Record(new Rect(), new GUIContent(image));
			return Input.GetMouseButton(0);
		}
	}
}
