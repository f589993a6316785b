// Stand-in for the ad SDK: the kinds of ad slot.
namespace ByteDance.Union
{
    public enum AdSlotType
    {
        Banner,
        InteractionAd,
        Splash,
        CachedSplash,
        Feed,
        RewardVideo,
        FullScreenVideo,
        DrawFeed,
    }
}
