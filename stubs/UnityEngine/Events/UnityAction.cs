// Stand-in for Unity: a listener with no argument.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
