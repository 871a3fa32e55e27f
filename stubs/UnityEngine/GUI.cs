// Stand-in for the Unity engine's immediate-mode GUI: every call is recorded for the frame with its kind and text;
// the host's pending click and typed text answer the matching controls.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Layout is ignored: no Rect, style, skin or colour changes what is recorded, except that a
	/// button drawn on a green background is marked green.
	/// </summary>
	[System.Serializable]
	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin : Object { }

	public class GUIControl
	{
		public string kind, text;
		public int field;
		public bool green;
		public override string ToString() =>
			kind == "textfield" ? $"textfield {field}: {text}" : $"{kind}: {text}{(green ? " (green)" : "")}";
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		public static Color color = Color.white;
		public static Color backgroundColor = Color.white;

		/// <summary>The controls drawn in the last frame, in order.</summary>
		public static List<GUIControl> Controls = new List<GUIControl>();
		static List<GUIControl> drawing = new List<GUIControl>();
		public static string pendingClick;
		public static int pendingClickIndex = 1;
		public static int pendingField;
		public static string pendingText;
		static int clickCount, fieldCount;

		internal static void Clear() { pendingClick = pendingText = null; Controls = new List<GUIControl>(); drawing = new List<GUIControl>(); }

		internal static void BeginFrame()
		{
			drawing = new List<GUIControl>();
			Controls = drawing;
			clickCount = fieldCount = 0;
			color = backgroundColor = Color.white;
		}

		/// <summary>The host's input lasts one frame.</summary>
		public static void EndFrame() { pendingClick = null; pendingText = null; }

		static GUIControl Record(string kind, string text)
		{
			var c = new GUIControl { kind = kind, text = text ?? "" };
			drawing.Add(c);
			return c;
		}

		public static void Box(Rect position, string text) => Record("box", text);
		public static void Label(Rect position, string text) => Record("label", text);
		public static void Label(Rect position, string text, GUIStyle style) => Record("label", text);
		public static void Label(Rect position, Texture image) => Record("image", image?.name);
		public static void DrawTexture(Rect position, Texture image) => Record("image", image?.name);

		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text);
		public static bool Button(Rect position, string text)
		{
			var c = Record("button", text);
			c.green = backgroundColor == Color.green;
			if (pendingClick == null || pendingClick != c.text) return false;
			if (++clickCount != pendingClickIndex) return false;
			pendingClick = null;
			return true;
		}

		public static string TextField(Rect position, string text) => Field(text);
		public static string TextArea(Rect position, string text) => Field(text);
		static string Field(string text)
		{
			var c = Record("textfield", text);
			c.field = ++fieldCount;
			if (pendingText != null && pendingField == c.field)
			{
				c.text = text = pendingText;
				pendingText = null;
			}
			return text;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Record("window", text);
			func(id);
			Record("end window", text);
			return clientRect;
		}

		/// <summary>
		/// Scroll views never scroll: the position passed in comes back unchanged, where Unity's
		/// returns the position after the user drags.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) => scrollPosition;
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical) => scrollPosition;
		public static void EndScrollView() { }
		public static void SetNextControlName(string name) { }
		public static void FocusControl(string name) { }
	}
}
