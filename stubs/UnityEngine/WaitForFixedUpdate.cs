// Stand-in for Unity: resumes a coroutine after the next fixed step.
namespace UnityEngine
{
    public sealed class WaitForFixedUpdate
    {
    }
}
