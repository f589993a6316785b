// Stand-in for Unity: a blank, named picture.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
