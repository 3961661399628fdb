// Stand-in for the Unity engine's immediate-mode GUI: each call made during OnGUI is recorded
// for the frame, and Button answers true once for the button the host was told to press.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	/// <summary>One thing drawn in a frame. Not a Unity type: the host reads it.</summary>
	public sealed class GUIRecord
	{
		public string Kind;
		public string Text;
		public Rect Rect;

		/// <summary>A button's text, or its style's name when the text is empty.</summary>
		public string Label;
	}

	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin builtIn = new GUISkin();
		static List<GUIRecord> drawing = new List<GUIRecord>();
		static string pressLabel;
		static int pressOccurrence;
		static readonly Dictionary<string, int> seen = new Dictionary<string, int>();

		/// <summary>What the last frame drew, in order.</summary>
		public static List<GUIRecord> Drawn { get; private set; } = new List<GUIRecord>();

		public static GUISkin skin { get { return current ?? builtIn; } set { current = value; } }

		/// <summary>Presses, on the next frame, the n-th (from 0) button carrying that label.</summary>
		public static void Press(string label, int occurrence)
		{
			pressLabel = label;
			pressOccurrence = occurrence;
		}

		internal static void Clear()
		{
			Drawn = new List<GUIRecord>();
			drawing = new List<GUIRecord>();
			pressLabel = null;
			current = null;
		}

		internal static void BeginFrame()
		{
			drawing = new List<GUIRecord>();
			seen.Clear();
		}

		internal static void EndFrame()
		{
			Drawn = drawing;
			pressLabel = null;
		}

		static void Record(string kind, Rect rect, string text, GUIStyle style)
		{
			drawing.Add(new GUIRecord { Kind = kind, Rect = rect, Text = text ?? string.Empty, Label = string.IsNullOrEmpty(text) && style != null ? style.name : text ?? string.Empty });
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("button", position, text, style);
			string label = drawing[drawing.Count - 1].Label;
			int n;
			seen.TryGetValue(label, out n);
			seen[label] = n + 1;
			if (pressLabel == null || pressLabel != label || pressOccurrence != n) return false;
			pressLabel = null;
			return true;
		}

		public static void Box(Rect position, string text, GUIStyle style) { Record("box", position, text, style); }

		public static void Box(Rect position, string text) { Record("box", position, text, null); }

		public static void Label(Rect position, string text, GUIStyle style) { Record("label", position, text, style); }

		public static void Label(Rect position, string text) { Record("label", position, text, null); }

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			Record("field", position, text, style);
			return text;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Record("texture", position, image == null ? string.Empty : image.name, null);
		}

		public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill, true, 0); }
	}
}
