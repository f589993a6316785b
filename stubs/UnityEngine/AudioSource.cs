// Stand-in for Unity: a sound player; Play prints the clip and the volume.
using System;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;

        public void Play()
        {
            Console.WriteLine($"[sound] {clip?.name} at volume {volume}");
        }
    }
}
