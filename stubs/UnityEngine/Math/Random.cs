// Stand-in for UnityEngine.Random: one shared generator.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        // 0..1, both included (2^24 + 1 steps).
        public static float value => rng.Next(0x1000001) / 16777216f;

        // max excluded; with max < min the result lies in (max, min]; min when equal.
        public static int Range(int min, int max)
        {
            return max > min ? rng.Next(min, max) : min - rng.Next(min - max);
        }

        // Both ends included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }
    }
}
