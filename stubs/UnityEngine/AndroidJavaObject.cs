// Stand-in for Unity's Android bridge, and so for the device and the ad SDK's Java side: each call
// prints itself and does nothing else.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine($"[android] {className}.{methodName}({string.Join(", ", args)})");
        }
    }
}
