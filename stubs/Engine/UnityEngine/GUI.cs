// Stand-in for Unity's immediate-mode GUI: Button answers clicks the host queued (GUI coordinates,
// origin top-left); what is drawn in each pass is recorded for the host to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		private static readonly List<Vector2> clicks = new List<Vector2>();
		private static readonly List<Vector2> pending = new List<Vector2>();
		/// <summary>The textures drawn in the last GUI pass.</summary>
		public static readonly List<(Rect rect, Texture texture)> drawn = new List<(Rect, Texture)>();
		/// <summary>The labels drawn in the last GUI pass.</summary>
		public static readonly List<(Rect rect, string text)> labels = new List<(Rect, string)>();

		/// <summary>Host side: a click at (x, y) that the next GUI pass sees.</summary>
		public static void Click(float x, float y)
		{
			pending.Add(new Vector2(x, y));
		}

		public static bool Button(Rect position, string text)
		{
			return clicks.Exists(c => position.Contains(c));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add((position, image));
		}

		public static void Label(Rect position, string text)
		{
			labels.Add((position, text));
		}

		internal static void BeginPass()
		{
			drawn.Clear();
			labels.Clear();
			clicks.AddRange(pending);
			pending.Clear();
		}

		internal static void EndPass()
		{
			clicks.Clear();
		}
	}
}
