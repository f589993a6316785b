// Stand-in for Unity: the kinds of on-screen keyboard.
namespace UnityEngine
{
    public enum TouchScreenKeyboardType
    {
        Default,
        NamePhonePad,
    }
}
