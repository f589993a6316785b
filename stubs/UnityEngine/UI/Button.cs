// Stand-in for Unity UI: a button; the start clicks it by invoking onClick.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
        public bool interactable = true;

        /// <summary>
        /// The Image on the button's object.
        /// </summary>
        public Image image => GetComponent<Image>();
    }
}
