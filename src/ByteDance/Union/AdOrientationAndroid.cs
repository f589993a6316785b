/*
 * Converts the orientation enum to the integer the Android SDK takes, with Vertical as 1 and
 * Horizontal as 2.
 */
using System;

namespace ByteDance.Union
{
    internal static class AdOrientationAndroid
    {
        public static int ToAndroid(this AdOrientation orientation)
        {
            switch (orientation)
            {
                case AdOrientation.Vertical:
                    return 1;
                case AdOrientation.Horizontal:
                    return 2;
                default:
                    // Any other value throws instead of passing an unmapped number to Java.
                    throw new NotSupportedException($"Unknown AdOrientation:{orientation}");
            }
        }
    }
}
