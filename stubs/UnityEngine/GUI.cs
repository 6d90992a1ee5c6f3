// Stand-in for Unity's immediate-mode GUI as the scripts call it from OnGUI. Nothing is drawn: a
// Button is true when the host clicked inside its rect this frame, a Toggle flips on such a click,
// a TextField takes what the host typed while it has focus, a HorizontalSlider takes the clicked
// point; labels, boxes and textures are recorded for the frame (Engine.Drawn).
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public class GUIContent
	{
		public string text, tooltip;
		public GUIContent(string text) { this.text = text; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
	}

	public enum EventType { KeyDown, Repaint }

	public class Event
	{
		public EventType type;
		public KeyCode keyCode;
		public static Event current { get; internal set; } = new Event { type = EventType.Repaint };
		/// <summary>A key event from a name such as "return".</summary>
		public static Event KeyboardEvent(string key)
		{
			return new Event { type = EventType.KeyDown, keyCode = key == "return" ? KeyCode.Return : key == "escape" ? KeyCode.Escape : KeyCode.None };
		}
		public override bool Equals(object obj) { return obj is Event e && e.type == type && e.keyCode == keyCode; }
		public override int GetHashCode() { return (int)type * 512 + (int)keyCode; }
	}

	/// <summary>One thing drawn by GUI this frame: its rect, its text, its texture.</summary>
	public struct Drawn
	{
		public Rect rect;
		public string text;
		public Texture texture;
	}

	public static class GUI
	{
		internal static Vector2? click;
		internal static string typed = "";
		internal static readonly List<Drawn> drawn = new List<Drawn>();
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static string nextName, focused;

		public static GUISkin skin;
		public static int depth;
		public static string tooltip;

		internal static void NewFrame()
		{
			drawn.Clear();
			groups.Clear();
			tooltip = "";
		}

		static Rect Place(Rect r)
		{
			foreach (Vector2 g in groups) { r.x += g.x; r.y += g.y; }
			return r;
		}
		static bool Clicked(Rect r) { return click.HasValue && Place(r).Contains(click.Value); }
		static void Record(Rect r, string text, Texture tex) { drawn.Add(new Drawn { rect = Place(r), text = text, texture = tex }); }
		static void Hover(Rect r, GUIContent c)
		{
			Vector3 m = Input.mousePosition;
			if (c.tooltip != null && Place(r).Contains(new Vector2(m.x, Screen.height - m.y))) tooltip = c.tooltip;
		}

		public static void Label(Rect position, string text) { Record(position, text, null); }
		public static void Box(Rect position, string text) { Record(position, text, null); }
		public static void DrawTexture(Rect position, Texture image) { Record(position, null, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { Record(position, null, image); }

		public static bool Button(Rect position, string text) { return Button(position, new GUIContent(text)); }
		public static bool Button(Rect position, GUIContent content)
		{
			Record(position, content.text, null);
			Hover(position, content);
			return Clicked(position);
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			Record(position, text, null);
			return Clicked(position) ? !value : value;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Record(position, null, null);
			if (!Clicked(position)) return value;
			float t = (click.Value.x - Place(position).x) / position.width;
			return leftValue + Mathf.Clamp01(t) * (rightValue - leftValue);
		}

		public static void SetNextControlName(string name) { nextName = name; }
		public static void FocusControl(string name) { focused = name; }

		public static string TextField(Rect position, string text, int maxLength)
		{
			string name = nextName;
			nextName = null;
			Record(position, text, null);
			if (Clicked(position)) focused = name ?? "";
			if (name == null || name != focused) return text;
			foreach (char ch in typed)
			{
				if (ch == '\b') { if (text.Length > 0) text = text.Substring(0, text.Length - 1); }
				else if (ch != '\n' && ch != '\r' && text.Length < maxLength) text += ch;
			}
			return text;
		}

		public static void BeginGroup(Rect position) { groups.Push(new Vector2(position.x, position.y)); }
		public static void EndGroup() { if (groups.Count > 0) groups.Pop(); }
	}
}
