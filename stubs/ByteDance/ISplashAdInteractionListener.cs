// Stand-in for the ad SDK: a splash ad's listener.
namespace ByteDance.Union
{
    public interface ISplashAdInteractionListener
    {
    }
}
