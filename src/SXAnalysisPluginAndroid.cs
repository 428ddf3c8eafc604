/*
 * Sends a custom analytics event, with optional parameters, to a Java-side wrapper object. The
 * wrapper sits in a static field, so each construction replaces it for every instance. Parameters
 * are copied into a new java.util.HashMap before the wrapper's CustomEvent is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace SXPluginSDK.Android
{
    public class SXAnalysisPluginAndroid : SXAnalysisPlugin
    {
         private static AndroidJavaObject m_SXAnalysisWrapper;
        public SXAnalysisPluginAndroid(AndroidJavaObject SXAnalysisWrapper)
        {
            m_SXAnalysisWrapper = SXAnalysisWrapper;
        }

        public override void CustomEvent(string eventID, Dictionary<string, object> parameters)
        {
            // With no wrapper the event is dropped without any error.
            if(m_SXAnalysisWrapper == null)
                return;
            if (parameters != null&&parameters.Count > 0)
            {
                int initialCapacity = parameters.Count;
                // The initial capacity equals the entry count, so three parameters give
                // HashMap(3).
                AndroidJavaObject hashMap = new AndroidJavaObject("java.util.HashMap",initialCapacity);
                // The put method ID is looked up once per call and reused for every entry through
                // raw JNI.
                IntPtr putId = AndroidJNIHelper.GetMethodID(hashMap.GetRawClass(),"put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
                // The array is reused, and both slots are overwritten on each pass.
                object[] putArgs = new object[2];
                foreach (KeyValuePair<string,object> kp in parameters)
                {
                    putArgs[0] = new AndroidJavaObject("java.lang.String",kp.Key);
                    if (kp.Value is string)
                    {
                        putArgs[1] = new AndroidJavaObject("java.lang.String",kp.Value);
                    }
                    else
                    {
                        // Any value that is not a string goes through its invariant C# text form into
                        // the Double(String) constructor. A value whose text is not numeric, such as a
                        // bool, throws on the Java side.
                        putArgs[1] = new AndroidJavaObject("java.lang.Double",FormattableString.Invariant($"{kp.Value}"));
                    }
                    AndroidJNI.CallObjectMethod(hashMap.GetRawObject(), putId,
                        AndroidJNIHelper.CreateJNIArgArray(putArgs));
                }
                m_SXAnalysisWrapper.Call("CustomEvent",eventID,hashMap);
            }
            else
            {
                // A null or empty dictionary sends null in place of a map.
                m_SXAnalysisWrapper.Call("CustomEvent",eventID,null);
            }
        }
    }
}
