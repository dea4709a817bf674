// Stand-in for Unity's Input: keys, mouse and touches that the host feeds in before a frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		private static readonly HashSet<string> held = new HashSet<string>();
		private static readonly HashSet<string> up = new HashSet<string>();
		/// <summary>This frame's touches; cleared after each frame.</summary>
		public static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 mousePosition;

		/// <summary>Host side: a key goes down (held) or comes up.</summary>
		public static void SetKey(string name, bool pressed)
		{
			name = name.ToLowerInvariant();
			if (pressed)
			{
				held.Add(name);
			}
			else
			{
				held.Remove(name);
				up.Add(name);
			}
		}

		public static bool GetKey(string name) { return held.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key.ToString().ToLowerInvariant()); }
		/// <summary>As Unity simulates the mouse with touches: button 0 goes down when a touch begins.</summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && touches.Exists(t => t.phase == TouchPhase.Began); }
		/// <summary>Button 0 is held while a touch of this frame has not ended.</summary>
		public static bool GetMouseButton(int button) { return button == 0 && touches.Exists(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void EndFrame()
		{
			up.Clear();
			touches.Clear();
		}
	}
}
