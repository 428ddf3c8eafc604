using SXPluginSDK.Android;

namespace SXPluginSDK
{
    /// <summary>
    /// The game's way in to the plug-in.
    /// </summary>
    public static class SXPluginSDKMgr
    {
        private static SXSystem m_SXSystem;

        /// <summary>
        /// Set by the game before it loads ads.
        /// </summary>
        public static ISXADSListener ADSListener { get; set; }

        /// <summary>
        /// Created on first use.
        /// </summary>
        public static SXSystem SXSystem => m_SXSystem ??= new SXPluginSDKAndroid();
    }
}
