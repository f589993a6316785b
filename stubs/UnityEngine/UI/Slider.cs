// Stand-in for Unity UI: a bar from 0 to 1.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        float current;

        /// <summary>
        /// Kept in [0, 1]; a change raises onValueChanged.
        /// </summary>
        public float value
        {
            get => current;
            set
            {
                float next = value < 0 ? 0 : value > 1 ? 1 : value;
                if (next != current)
                {
                    current = next;
                    onValueChanged.Invoke(next);
                }
            }
        }

        public float normalizedValue
        {
            get => value;
            set => this.value = value;
        }
    }
}
