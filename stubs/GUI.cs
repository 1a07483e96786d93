// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUISkin, GUIStyle, Rect), which can't
// run here: nothing is drawn; each control is recorded for the frame with its screen rect (through
// GUI.matrix) and its text or texture name, and a click given for the frame presses the first
// Button whose screen rect holds it.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class GUIControl
	{
		public string kind, text;
		public Rect rect;

		public override string ToString() => kind + " " + rect + " " + text;
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin current = defaultSkin;
		internal static Vector2? click;
		internal static readonly List<GUIControl> controls = new List<GUIControl>();
		public static Matrix4x4 matrix = Matrix4x4.identity;

		/// <summary>Setting null gives the default skin back.</summary>
		public static GUISkin skin { get => current; set => current = value ?? defaultSkin; }

		public static void Box(Rect position, string text) => Record("Box", position, text);
		public static void Box(Rect position, Texture image, GUIStyle style = null) => Record("Box", position, image?.name);
		public static void Label(Rect position, string text) => Record("Label", position, text);
		public static void Label(Rect position, Texture image) => Record("Label", position, image?.name);
		public static void DrawTexture(Rect position, Texture image) => Record("DrawTexture", position, image?.name);
		public static bool Button(Rect position, string text) => Record("Button", position, text);
		public static bool Button(Rect position, Texture image, GUIStyle style = null) => Record("Button", position, image?.name);

		static bool Record(string kind, Rect position, string text)
		{
			var corner = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			var farCorner = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			var onScreen = new Rect(corner.x, corner.y, farCorner.x - corner.x, farCorner.y - corner.y);
			controls.Add(new GUIControl { kind = kind, rect = onScreen, text = text });
			if (kind != "Button" || click == null || !onScreen.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height);
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle label = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;

		public static GUIStyle none => new GUIStyle();

		public static implicit operator GUIStyle(string name) => new GUIStyle();
	}
}
