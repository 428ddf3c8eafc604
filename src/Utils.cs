namespace SXPluginSDK.Android
{
    /// <summary>
    /// These class names must match the package names in the Android plugin exactly, or class
    /// lookup fails at runtime.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Unity activity 类名
        /// </summary>
        public static readonly string UnityActivityClassName = "com.unity3d.player.UnityPlayer";
        /// <summary>
        /// SXPluginSDK类名
        /// </summary>
        public static readonly string SXPluginSDKClassName = "com.solsavia.sxpluginsdk.SXPluginSDK";
        /// <summary>
        /// SXPluginSDK广告回调类名
        /// </summary>
        public static readonly string SXADSListenerClassName = "com.solsavia.sxpluginsdk.SXADSListener";
    }
}
