/*
 * Wraps an Android dislike object so Unity code can show its dialog and receive the user's choice
 * through a Java proxy that forwards callbacks to a C# listener.
 */
using UnityEngine;

namespace ByteDance.Union
{
    public sealed class AdDislike
    {
        private readonly AndroidJavaObject ad;

        internal AdDislike(AndroidJavaObject ad)
        {
            this.ad = ad;
        }

        /// <summary>
        /// 展示不喜欢对话框
        /// </summary>
        public void ShowDislikeDialog()
        {
            ad.Call("showDislikeDialog");
        }

        /// <summary>
        /// 用户选择后的事件监听
        /// </summary>
        public void SetDislikeInteractionCallback(IDislikeInteractionListener listener)
        {
            // The listener is wrapped in a proxy because the Java call needs an object that
            // implements the Java callback interface.
            var callback = new DislikeInteractionCallback(listener);
            ad.Call("setDislikeInteractionCallback", callback);
        }
    }
}
