namespace SXPluginSDK
{
    /// <summary>
    /// Calls into other SDKs by name.
    /// </summary>
    public abstract class SXOtherSDKPlugin
    {
        public abstract void CustomMethod(string sdkName, string methodName);
    }
}
