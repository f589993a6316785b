// Stand-in for the ad SDK: a feed ad over its Java object.
using UnityEngine;

namespace ByteDance.Union
{
    public class FeedAd
    {
        protected readonly AndroidJavaObject ad;

        protected FeedAd(AndroidJavaObject ad)
        {
            this.ad = ad;
        }
    }
}
