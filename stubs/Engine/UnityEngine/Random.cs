// Stand-in for Unity's Random: Range(int, int) leaves out the top, Range(float, float) takes it in.
namespace UnityEngine
{
	public static class Random
	{
		private static System.Random rng = new System.Random();

		public static void InitState(int seed)
		{
			rng = new System.Random(seed);
		}

		public static int Range(int min, int max)
		{
			return max <= min ? min : rng.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			double d = rng.NextDouble() * (1.0 + 1e-7);
			return (float)(min + (max - min) * System.Math.Min(d, 1.0));
		}
	}
}
