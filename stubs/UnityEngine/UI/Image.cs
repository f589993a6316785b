// Stand-in for Unity UI: shows a sprite.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}
