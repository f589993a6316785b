// Stand-in for Unity: a data asset.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
