// Stand-in for Unity's Screen: an 800x480 screen unless the host says otherwise.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout;
	}
}
