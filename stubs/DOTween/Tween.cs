// Stand-in for DOTween: one move of a transform's local position.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        internal readonly Transform target;
        readonly Vector3 start;
        readonly Vector3 end;
        readonly float duration;
        float elapsed;
        Action onComplete;

        internal Tween(Transform target, Vector3 end, float duration)
        {
            this.target = target;
            start = target.localPosition;
            this.end = end;
            this.duration = duration;
        }

        public Tween OnComplete(Action action)
        {
            onComplete = action;
            return this;
        }

        /// <summary>
        /// Advances by one frame; true once the move has ended.
        /// </summary>
        internal bool Step()
        {
            if (!target)
            {
                return true;
            }
            elapsed += Time.deltaTime;
            // The move is linear in this stub, while DOTween's default ease is OutQuad, so the
            // in-between positions differ from the library's.
            float t = duration <= 0 ? 1 : Mathf.Lerp(0, 1, elapsed / duration);
            target.localPosition = start + (end - start) * t;
            if (t < 1)
            {
                return false;
            }
            onComplete?.Invoke();
            return true;
        }
    }
}
