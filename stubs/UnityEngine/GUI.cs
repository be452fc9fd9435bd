// Stand-in for Unity's immediate GUI (not Unity): nothing is drawn; each control drawn in the last
// frame is kept as a line of text for the host, and a click that the host sets goes to the first
// enabled button drawn whose rect holds it.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static bool enabled;
		public static Color color;
		public static int depth;

		/// <summary>The host's click for this frame, in GUI coordinates (origin top left).</summary>
		public static Vector2? click;
		/// <summary>The controls drawn in the last frame.</summary>
		public static readonly List<string> drawn = new List<string>();

		internal static void BeginFrame()
		{
			drawn.Clear();
		}

		// Each script's OnGUI starts from the default state.
		internal static void Reset()
		{
			skin = null;
			enabled = true;
			color = Color.white;
			depth = 0;
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, NameOf(image));
		}

		public static bool Button(Rect position, string text)
		{
			Draw("button", position, text);
			bool hit = enabled && click.HasValue && position.Contains(click.Value);
			if (hit)
				click = null;
			return hit;
		}

		public static void Label(Rect position, Texture image)
		{
			Label(position, NameOf(image));
		}

		public static void Label(Rect position, string text)
		{
			Draw("label", position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("texture", position, NameOf(image) + " alpha " + color.a.ToString("0.##", CultureInfo.InvariantCulture));
		}

		static void Draw(string kind, Rect r, string content)
		{
			drawn.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1:0} {2:0} {3:0} {4:0} {5}", kind, r.x, r.y, r.width, r.height, content));
		}

		internal static string NameOf(Object obj)
		{
			return obj == null ? "-" : obj.name;
		}
	}
}
