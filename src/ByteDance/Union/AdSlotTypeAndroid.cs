/*
 * Maps each ad slot type to the integer code passed to the Android SDK; the codes are fixed
 * literals, not enum ordinals.
 */
using System;

namespace ByteDance.Union
{
    internal static class AdSlotTypeAndroid
    {
        public static int ToAndroid(this AdSlotType type)
        {
            switch (type)
            {
                case AdSlotType.Banner:
                    return 1;
                case AdSlotType.InteractionAd:
                    return 2;
                case AdSlotType.Splash:
                    return 3;
                case AdSlotType.CachedSplash:
                    return 4;
                case AdSlotType.Feed:
                    return 5;
                // Code 6 is skipped, so RewardVideo maps to 7 and the two types after it to 8 and
                // 9.
                case AdSlotType.RewardVideo:
                    return 7;
                case AdSlotType.FullScreenVideo:
                    return 8;
                case AdSlotType.DrawFeed:
                    return 9;
                default:
                    // An unmapped value throws NotSupportedException instead of sending an unknown
                    // code.
                    throw new NotSupportedException($"Unknown AdSlotType: {type}");
            }
        }
    }
}
