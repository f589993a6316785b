// Stand-in for DOTween: the hidden object that advances the tweens on the frame loop.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class TweenRunner : MonoBehaviour
    {
        static TweenRunner runner;

        readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (!runner)
            {
                GameObject host = new GameObject("[DOTween]");
                DontDestroyOnLoad(host);
                runner = host.AddComponent<TweenRunner>();
            }
            runner.tweens.Add(tween);
        }

        internal static int Kill(Transform target)
        {
            return runner ? runner.tweens.RemoveAll(tween => tween.target == target) : 0;
        }

        void Update()
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.Step())
                {
                    tweens.Remove(tween);
                }
            }
        }
    }
}
