// Stand-in for the Unity engine's immediate-mode GUI: records what OnGUI draws and hit-tests buttons against the frame's tap.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle { public string name = ""; public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; } }
	public class GUISkin : Object { }

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static GUISkin skin;
		static Vector2 offset;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		// The host's tap for this frame, in GUI coordinates (origin top left); null when there is none.
		public static Vector2? Tap;
		// What OnGUI drew in the last frame: kind, text and screen rect.
		public static readonly List<string> Drawn = new List<string>();
		static readonly List<string> drawing = new List<string>();

		internal static void Reset() { Tap = null; Drawn.Clear(); drawing.Clear(); groups.Clear(); offset = Vector2.zero; color = Color.white; depth = 0; }
		internal static void BeginFrame() { drawing.Clear(); groups.Clear(); offset = Vector2.zero; }
		internal static void EndFrame() { Drawn.Clear(); Drawn.AddRange(drawing); Tap = null; }

		static Rect Place(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }
		static void Record(string kind, string text, Rect r) { drawing.Add(kind + " \"" + text + "\" " + Place(r)); }
		static bool Hit(Rect r) { return Tap.HasValue && Place(r).Contains(Tap.Value); }
		static string Text(Texture t) { return t == null ? "" : t.name; }

		// The first button drawn under the tap takes it.
		public static bool Button(Rect r, string text) { Record("button", text, r); if (!Hit(r)) return false; Tap = null; return true; }
		/// <summary>
		/// The style is ignored in this stub, unlike Unity, which draws and measures the control
		/// with it; a tap inside the rect counts in its own frame, with no press and release as
		/// Unity waits for.
		/// </summary>
		public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, text); }
		public static void Label(Rect r, string text) { Record("label", text, r); }
		public static void Label(Rect r, string text, GUIStyle style) { Label(r, text); }
		public static void Label(Rect r, Texture image) { Label(r, Text(image)); }
		public static void Box(Rect r, string text) { Record("box", text, r); }
		public static void Box(Rect r, string text, GUIStyle style) { Box(r, text); }
		public static void DrawTexture(Rect r, Texture image) { Record("texture", Text(image), r); }
		public static int Toolbar(Rect r, int selected, string[] texts)
		{
			float w = r.width / texts.Length;
			for (int i = 0; i < texts.Length; i++)
			{
				Rect cell = new Rect(r.x + i * w, r.y, w, r.height);
				Record(i == selected ? "toolbar*" : "toolbar", texts[i], cell);
				if (Hit(cell)) selected = i;
			}
			return selected;
		}
		public static float HorizontalSlider(Rect r, float value, float left, float right)
		{
			Record("slider", value.ToString("0.##"), r);
			if (Hit(r)) value = left + (Tap.Value.x - Place(r).x) / r.width * (right - left);
			return value;
		}
		public static void BeginGroup(Rect r) { groups.Push(offset); offset = new Vector2(offset.x + r.x, offset.y + r.y); }
		public static void EndGroup() { if (groups.Count > 0) offset = groups.Pop(); }
	}
}
