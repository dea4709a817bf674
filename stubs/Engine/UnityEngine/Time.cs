// Stand-in for Unity's Time: scaled game time that stops when timeScale is 0.
namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		internal static float unscaledDeltaTime;
		public static float timeScale = 1f;

		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void ResetClock()
		{
			time = deltaTime = unscaledDeltaTime = 0f;
			timeScale = 1f;
		}
	}
}
