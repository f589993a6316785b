/*
 * Declares setters for a splash ad's interaction and download listeners on the Unity side.
 */
using UnityEngine;

namespace ByteDance.Union
{
    public sealed class BUExpressSplashAd
    {
        public void SetSplashInteractionListener(ISplashAdInteractionListener listener)
        {
        }

        public void SetDownloadListener(IAppDownloadListener listener)
        {
        }

    }
}
