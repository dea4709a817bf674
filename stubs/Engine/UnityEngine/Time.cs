// Stand-in for Unity's Time: scaled game time that stops when timeScale is 0.
namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float unscaledTime;
		public static float unscaledDeltaTime;
		public static float timeScale = 1f;
		public static int frameCount;

		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
			frameCount++;
		}

		internal static void ResetClock()
		{
			time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
			timeScale = 1f;
			frameCount = 0;
		}
	}
}
