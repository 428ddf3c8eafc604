using System;
using UnityEngine;
using Object = System.Object;

namespace SXPluginSDK.Android
{
    /// <summary>
    /// Thin wrapper over the Java ad object returned by InitAds. Each string passed to Call must
    /// match a Java method name, including the spelling of "Destory".
    /// </summary>
    public class SXADSPluginAndroid : SXADSPlugin
    {
         /// <summary>
         /// The field is static, so a second instance replaces the wrapper for every instance.
         /// </summary>
         private static AndroidJavaObject m_SXADSWrapper;

        public SXADSPluginAndroid(AndroidJavaObject SXADSWrapper)
        {
            m_SXADSWrapper = SXADSWrapper;
        }
         
        /// <summary>
        /// 创建广告
        /// </summary>
        /// <param name="name">广告名</param>
        public override void Create(string name)
        {
            // When InitAds returned null, each call is silently skipped instead of throwing.
            if(m_SXADSWrapper != null)   
                m_SXADSWrapper.Call("Create",name);
        }

        /// <summary>
        /// 自定义创建
        /// </summary>
        /// <param name="name"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public override void CreateCustom(string name, int x, int y, int width, int height)
        {
            if(m_SXADSWrapper != null)
                m_SXADSWrapper.Call("CreateCustom",name,x,y,width,height);
        }
        /// <summary>
        /// 检测广告是否准备好了
        /// </summary>
        /// <param name="name"></param>
        public override bool AdsIsReady(string name)
        {
            // With no Java wrapper, the ad is reported as not ready.
            if (m_SXADSWrapper == null)
                return false;
            return m_SXADSWrapper.Call<bool>("AdsIsReady",name);
        }
        /// <summary>
        /// 隐藏广告
        /// </summary>
        /// <param name="name"></param>
        public override void HideAds(string name)
        {
            if(m_SXADSWrapper != null)
                m_SXADSWrapper.Call("HideAds",name);
        }
        /// <summary>
        /// 加载广告
        /// </summary>
        /// <param name="name"></param>
        public override void LoadAds(string name)
        {
            if(m_SXADSWrapper != null)  
                m_SXADSWrapper.Call("LoadAds",name);
        }
        /// <summary>
        /// 显示广告
        /// </summary>
        /// <param name="name"></param>
        public override void ShowAds(string name)
        {
                if(m_SXADSWrapper != null)
                    m_SXADSWrapper.Call("ShowAds",name);
        }
        /// <summary>
        /// 强制更新位置
        /// </summary>
        /// <param name="name"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public override void ForceUpdatePosition(string name, int x, int y)
        {
                if(m_SXADSWrapper != null)
                    m_SXADSWrapper.Call("ForceUpdatePosition",name,x,y);
        }
        /// <summary>
        /// 销毁广告
        /// </summary>
        /// <param name="name"></param>
        public override void Destory(string name)
        {
            // The method name is spelled this way on the Java side as well, so it must not be
            // corrected here alone.
            if(m_SXADSWrapper != null)
                m_SXADSWrapper.Call("Destory",name);
        }
        /// <summary>
        /// 检查广告权限 是否开启
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override bool IsPermission(string name)
        {
            // With no wrapper, permission is reported as off.
            if (m_SXADSWrapper == null)
                return false;
            return m_SXADSWrapper.Call<bool>("IsPermission",name);
        }
    }
}
