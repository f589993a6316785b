// Stand-in for the ad SDK: the entry point of ad loading; ads are not rebuilt.
namespace ByteDance.Union
{
    public sealed class AdNative
    {
    }
}
