/*
 * Sends a named event; an empty or null map arrives as null.
 */
using System.Collections.Generic;

namespace SXPluginSDK
{
    /// <summary>
    /// Analytics events.
    /// </summary>
    public abstract class SXAnalysisPlugin
    {
        public abstract void CustomEvent(string eventID, Dictionary<string, object> parameters);
    }
}
