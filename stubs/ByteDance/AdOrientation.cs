// Stand-in for the ad SDK: an ad's orientation.
namespace ByteDance.Union
{
    public enum AdOrientation
    {
        Vertical,
        Horizontal,
    }
}
