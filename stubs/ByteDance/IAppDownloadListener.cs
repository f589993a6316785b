// Stand-in for the ad SDK: an app download's listener.
namespace ByteDance.Union
{
    public interface IAppDownloadListener
    {
    }
}
