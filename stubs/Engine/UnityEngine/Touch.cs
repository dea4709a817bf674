// Stand-in for Unity's Touch: one finger on the screen this frame (pixels, origin bottom-left).
namespace UnityEngine
{
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}
}
