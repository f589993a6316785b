// Stand-in for Unity: the base of the events that scripts expose.
namespace UnityEngine.Events
{
    public abstract class UnityEventBase
    {
    }
}
