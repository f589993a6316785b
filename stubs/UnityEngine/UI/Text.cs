// Stand-in for Unity UI: shows a text.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
