// Stand-in for the engine's UnityEngine.Random: a seedable generator (Range int is max-exclusive, float is inclusive).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Rng = new System.Random();

        public static void InitState(int seed)
        {
            s_Rng = new System.Random(seed);
        }

        // A float in [0, 1], both ends included.
        public static float value
        {
            get { return (float)(s_Rng.Next(0, 0x1000001) / (double)0x1000000); }
        }

        public static float Range(float min, float max) { return min + (max - min) * value; }

        public static int Range(int min, int max)
        {
            if (min == max) return min;
            if (max > min) return min + s_Rng.Next(max - min);
            return max + 1 + s_Rng.Next(min - max);
        }
    }
}
