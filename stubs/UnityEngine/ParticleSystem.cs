// Stand-in for Unity: an effect; Play prints its name.
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public void Play()
        {
            Console.WriteLine("[effect] " + name);
        }
    }
}
