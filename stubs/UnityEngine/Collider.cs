// Stand-in for Unity: a collider; the start delivers contacts itself.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
