/*
 * Implements the Java dislike callback interface as a proxy, and queues each incoming Java call
 * through UnityDispatcher.PostTask before it invokes the matching listener method.
 */
using UnityEngine;

namespace ByteDance.Union
{
    internal sealed class DislikeInteractionCallback : AndroidJavaProxy
    {
        private readonly IDislikeInteractionListener listener;

        public DislikeInteractionCallback(IDislikeInteractionListener listener)
            : base("com.bytedance.sdk.openadsdk.TTAdDislike$DislikeInteractionCallback")
        {
            this.listener = listener;
        }

        /// <summary>
        /// The method names stay lowercase because the proxy matches them to the Java interface
        /// methods by name.
        /// </summary>
        public void onSelected(int position, string value)
        {
            UnityDispatcher.PostTask(() => listener.OnSelected(position, value));
        }

        public void onCancel()
        {
            UnityDispatcher.PostTask(listener.OnCancel);
        }

        public void onRefuse()
        {
            UnityDispatcher.PostTask(listener.OnRefuse);
        }
    }
}
