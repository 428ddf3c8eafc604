/*
 * Entry point to one platform's plug-in; each Init call prepares the plugin object read through
 * the matching property.
 */
namespace SXPluginSDK
{
    /// <summary>
    /// The plug-in's systems on one platform.
    /// </summary>
    public abstract class SXSystem
    {
        public abstract void InitADS(string adsCfg, float scaleFactor);

        public abstract void InitAnalysis(string analysisCfg);

        public abstract void InitOtherSDK(string otherSDKCfg);

        public abstract void ExiteGame();

        /// <summary>
        /// Read anew on each access, so changes on the Java side show up at once.
        /// </summary>
        public abstract string ChannelName { get; }

        public abstract SXADSPlugin SXADSPlugin { get; }

        public abstract SXAnalysisPlugin SXAnalysisPlugin { get; }

        public abstract SXOtherSDKPlugin SXOtherSDKPlugin { get; }
    }
}
