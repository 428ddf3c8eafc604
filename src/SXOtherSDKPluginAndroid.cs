/*
 * Passes an SDK name and a method name to a Java-side wrapper's CustomMethod. Each construction
 * replaces the static wrapper.
 */
using System;
using UnityEngine;
using Object = System.Object;

namespace SXPluginSDK.Android
{
    public class SXOtherSDKPluginAndroid : SXOtherSDKPlugin
    {
        private static AndroidJavaObject m_SXOtherSDKWrapper;
        public SXOtherSDKPluginAndroid(AndroidJavaObject SXOtherSDKWrapper)
        {
            m_SXOtherSDKWrapper = SXOtherSDKWrapper;
        }
        /// <summary>
        /// 回调其他SDK的方法
        /// </summary>
        /// <param name="sdkName">SDK的名臣</param>
        /// <param name="methodName">方法名</param>
        public override void CustomMethod(string sdkName,string methodName)
        {
            // With no wrapper stored, this call throws a NullReferenceException instead of
            // returning.
            m_SXOtherSDKWrapper.Call("CustomMethod",sdkName,methodName);
        }
    }
}
