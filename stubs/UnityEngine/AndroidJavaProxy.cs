// Stand-in for Unity's Android bridge: a C# object that Java calls through an interface.
namespace UnityEngine
{
    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }
    }
}
