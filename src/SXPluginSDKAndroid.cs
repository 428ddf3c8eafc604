/*
 * Binds the Java SDK class named in Utils. Each Init method calls a static Java initializer and
 * wraps the returned object in the matching plugin. Plugins live in static fields, so the getters
 * return null until their Init has run. Calling an Init again replaces its plugin.
 */
using UnityEngine;

namespace SXPluginSDK.Android
{
    public class SXPluginSDKAndroid : SXSystem
    {   

        private static SXADSPlugin m_SXADSPlugin;
        private static SXAnalysisPlugin m_SXAnalysisPlugin;
        private static SXOtherSDKPlugin m_SXOtherSDKPlugin;
        private static AndroidJavaClass m_SXPluginSDKJavaClass;
        private static SXADSListener m_SXADSListener;
        public SXPluginSDKAndroid()
        {
            m_SXPluginSDKJavaClass = new AndroidJavaClass(Utils.SXPluginSDKClassName);
        }
        public override void InitADS(string adsCfg,float scaleFactor)
        {
            //java对象
            m_SXADSListener = new SXADSListener();
            // The listener is passed to Java so that ad events come back through SXADSListener. It
            // is kept in a static field so it stays referenced.
            m_SXADSPlugin = new SXADSPluginAndroid(m_SXPluginSDKJavaClass.CallStatic<AndroidJavaObject>("InitAds",adsCfg,scaleFactor,m_SXADSListener));
        }

        public override void InitAnalysis(string analysisCfg)
        {
            m_SXAnalysisPlugin = new SXAnalysisPluginAndroid(m_SXPluginSDKJavaClass.CallStatic<AndroidJavaObject>("InitAnalysis",analysisCfg));
        }

        public override void InitOtherSDK(string otherSDKCfg)
        {
            m_SXOtherSDKPlugin = new SXOtherSDKPluginAndroid(m_SXPluginSDKJavaClass.CallStatic<AndroidJavaObject>("InitOtherSDK",otherSDKCfg));
        }

        public override void ExiteGame()
        {
            m_SXPluginSDKJavaClass.CallStatic("ExiteGame");
        }

        /// <summary>
        /// The channel name is fetched from Java on every read and is not cached.
        /// </summary>
        public override string ChannelName => m_SXPluginSDKJavaClass.CallStatic<string>("GetChannelName");

        public override SXADSPlugin SXADSPlugin => m_SXADSPlugin;

        public override SXAnalysisPlugin SXAnalysisPlugin => m_SXAnalysisPlugin;

        public override SXOtherSDKPlugin SXOtherSDKPlugin => m_SXOtherSDKPlugin;
    }
}
