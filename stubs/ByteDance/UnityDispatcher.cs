// Stand-in for the ad SDK: runs Java callbacks on Unity's side; there is no Java thread here, so at once.
using System;

namespace ByteDance.Union
{
    public static class UnityDispatcher
    {
        public static void PostTask(Action task)
        {
            task();
        }
    }
}
