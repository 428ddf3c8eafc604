using UnityEngine;

namespace SXPluginSDK.Android
{
    /// <summary>
    /// Proxy that the Java side calls for ad events. Each method name and parameter list must match
    /// the Java listener interface exactly, because calls are routed by name at runtime.
    /// </summary>
    public class SXADSListener : AndroidJavaProxy
    {
        /// <summary>
        /// The interface name comes from Utils, so it must stay in step with the Java package of
        /// the listener.
        /// </summary>
        public SXADSListener() : base(Utils.SXADSListenerClassName)
        {
        }
        /// <summary>
        /// 广告加载完毕
        /// </summary>
        /// <param name="adsID">获取的是广告SXAdsUnitsData类对应的名字</param>
        public void onAdLoaded(string adsID)
        {
            // Every callback forwards straight to SXPluginSDKMgr.ADSListener, which must be set
            // before any ad is loaded.
            SXPluginSDKMgr.ADSListener.onAdLoaded(adsID);
        }
        /// <summary>
        /// 广告无法加载
        /// </summary>
        /// <param name="adsID">获取的是广告SXAdsUnitsData类对应的名字</param>
        /// <param name="errorReason">失败原因</param>
        public void onAdFailedToLoad(string adsID, string errorReason)
        {
            SXPluginSDKMgr.ADSListener.onAdFailedToLoad(adsID, errorReason);
        }
        /// <summary>
        /// 广告可以开始显示
        /// </summary>
        /// <param name="adsID">获取的是广告SXAdsUnitsData类对应的名字</param>
        public void onAdStarted(string adsID)
        {
            SXPluginSDKMgr.ADSListener.onAdStarted(adsID);
        }
        /// <summary>
        /// 广告开始弹出
        /// </summary>
        /// <param name="adsID">获取的是广告SXAdsUnitsData类对应的名字</param>
        public void onAdOpened(string adsID)
        {
            SXPluginSDKMgr.ADSListener.onAdOpened(adsID);
        }
        /// <summary>
        /// 广告关闭
        /// </summary>
        /// <param name="adsID">获取的是广告SXAdsUnitsData类对应的名字</param>
        public void onAdClosed(string adsID)
        {
            SXPluginSDKMgr.ADSListener.onAdClosed(adsID);
        }
        /// <summary>
        /// 广告导致用户离开应用
        /// </summary>
        /// <param name="adsID">获取的是广告SXAdsUnitsData类对应的名字</param>
        public void onAdLeftApplication(string adsID)
        {
            SXPluginSDKMgr.ADSListener.onAdLeftApplication(adsID);
        }
        /// <summary>
        /// 用户观看广告后可获得的奖励
        /// </summary>
        /// <param name="adsID">获取的是广告SXAdsUnitsData类对应的名字</param>
        /// <param name="type">奖励类型</param>
        /// <param name="amount">数量</param>
        public void onAdRewarded(string adsID, string type, float amount)
        {
            // amount arrives as a float from Java, so the Java signature must also use a float for
            // this parameter.
            SXPluginSDKMgr.ADSListener.onAdRewarded(adsID, type, amount);
        }
        /// <summary>
        /// 播放完成回调
        /// </summary>
        /// <param name="adsID">获取的是广告SXAdsUnitsData类对应的名字</param>
        public void onAdCompleted(string adsID)
        {
            SXPluginSDKMgr.ADSListener.onAdCompleted(adsID);
        }
    }
}
