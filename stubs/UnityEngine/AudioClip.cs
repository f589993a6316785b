// Stand-in for Unity: a blank, named sound.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
