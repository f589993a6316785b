// Stand-in for Unity: a physics body; nothing simulates it.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
    }
}
