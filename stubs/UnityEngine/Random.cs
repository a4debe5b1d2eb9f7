// Stands in for UnityEngine.Random: a seeded generator (EngineHost.Reset seeds it with 0).
namespace UnityEngine
{
	public static class Random
	{
		/// <summary>
		/// System.Random with a fixed seed of 0; Unity seeds its own generator randomly at startup.
		/// </summary>
		static System.Random s_Random = new System.Random(0);

		public static void InitState(int seed)
		{
			s_Random = new System.Random(seed);
		}

		public static float value
		{
			get { return (float)(s_Random.Next(0, 16777217) / 16777216.0); }
		}

		public static float Range(float minInclusive, float maxInclusive)
		{
			return minInclusive + (maxInclusive - minInclusive) * value;
		}

		public static int Range(int minInclusive, int maxExclusive)
		{
			if (minInclusive == maxExclusive)
				return minInclusive;
			return minInclusive < maxExclusive ? s_Random.Next(minInclusive, maxExclusive) : s_Random.Next(maxExclusive + 1, minInclusive + 1);
		}

	}
}
