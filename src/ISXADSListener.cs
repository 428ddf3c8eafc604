/*
 * Receives every ad event for one unit name; the game gives its implementation to
 * SXPluginSDKMgr.ADSListener, and callbacks invoked by name from the Java side end up here.
 */
namespace SXPluginSDK
{
    /// <summary>
    /// The game's listener for ad events.
    /// </summary>
    public interface ISXADSListener
    {
        void onAdLoaded(string adsID);

        void onAdFailedToLoad(string adsID, string errorReason);

        void onAdStarted(string adsID);

        void onAdOpened(string adsID);

        void onAdClosed(string adsID);

        void onAdLeftApplication(string adsID);

        /// <summary>
        /// For a unit configured as "video:coin:2.5", type is coin and amount is 2.5.
        /// </summary>
        void onAdRewarded(string adsID, string type, float amount);

        void onAdCompleted(string adsID);
    }
}
