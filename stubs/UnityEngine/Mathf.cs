// Stand-in for Unity: the math functions as Unity defines them.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Min(float a, float b) => a < b ? a : b;

        public static int Max(int a, int b) => a > b ? a : b;

        public static float Abs(float f) => Math.Abs(f);

        /// <summary>
        /// Checks min first, then max, so max wins where min > max.
        /// </summary>
        public static int Clamp(int value, int min, int max)
        {
            if (value < min)
            {
                value = min;
            }
            else if (value > max)
            {
                value = max;
            }
            return value;
        }

        public static float Lerp(float a, float b, float t)
        {
            t = t < 0 ? 0 : t > 1 ? 1 : t;
            return a + (b - a) * t;
        }

        /// <summary>
        /// Halves round to even.
        /// </summary>
        public static int RoundToInt(float f) => (int)Math.Round(f);

        /// <summary>
        /// The shortest signed difference, in (-180, 180].
        /// </summary>
        public static float DeltaAngle(float current, float target)
        {
            float delta = (target - current) % 360f;
            if (delta < 0)
            {
                delta += 360f;
            }
            return delta > 180f ? delta - 360f : delta;
        }
    }
}
