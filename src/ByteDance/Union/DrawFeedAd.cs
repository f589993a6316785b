/*
 * Extends the feed ad wrapper with one setting that is specific to draw feed ads and is forwarded
 * to the Java object.
 */
namespace ByteDance.Union
{
    public sealed class DrawFeedAd : FeedAd
    {
        internal DrawFeedAd(UnityEngine.AndroidJavaObject ad)
            : base(ad)
        {

        }

        /// <summary>
        /// 控制视频播放时，用户点击对话框，是否可以中断视频播放。
        /// </summary>
        public void SetCanInterruptVideoPlay(bool support)
        {
            // ad is the wrapped Java object inherited from FeedAd.
            ad.Call("setCanInterruptVideoPlay", support);
        }
    }
}
