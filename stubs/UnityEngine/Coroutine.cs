// Stand-in for Unity: a running coroutine and what it waits for.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool fixedStep;
        internal bool done;
        internal double until;
        internal int frame;
    }
}
