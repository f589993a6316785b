// Stand-in for Unity UI: a text field; what is typed shows in its Text.
namespace UnityEngine.UI
{
    public class InputField : Component
    {
        public Text textComponent;
        public TouchScreenKeyboardType keyboardType;

        string current = "";

        public string text
        {
            get => current;
            set
            {
                current = value ?? "";
                textComponent.text = current;
            }
        }
    }
}
