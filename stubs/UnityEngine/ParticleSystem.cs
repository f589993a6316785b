// Stand-in for Unity: an effect; Play prints its name.
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("[effect] " + name);
        }
    }
}
