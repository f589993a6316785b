// Stand-in for DOTween: the tween shortcuts that the game calls.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Moves localPosition to endValue over duration seconds of game time.
        /// </summary>
        public static Tween DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Tween tween = new Tween(target, endValue, duration);
            TweenRunner.Add(tween);
            return tween;
        }

        /// <summary>
        /// Stops the transform's running tweens where they are, without their OnComplete.
        /// </summary>
        public static int DOKill(this Transform target)
        {
            return TweenRunner.Kill(target);
        }
    }
}
