// Stand-in for the plug-in's Java side, which stands for an ad network, an analytics service and
// other SDKs (not rebuilt here). It writes each thing it does to the console, as logcat would.
using System;
using System.Collections.Generic;
using System.Globalization;
using java.util;
using UnityEngine;

namespace com.solsavia.sxpluginsdk
{
    /// <summary>
    /// The Java interface that the C# listener proxy implements.
    /// </summary>
    public interface SXADSListener
    {
    }

    public static class SXPluginSDK
    {
        /// <summary>
        /// The channel the APK was packed for; the host sets it.
        /// </summary>
        public static string ChannelName;

        /// <summary>
        /// Config: unit names separated by commas; "name:type:amount" is a rewarded unit.
        /// </summary>
        public static SXADSWrapper InitAds(string config, float scaleFactor, AndroidJavaProxy listener)
        {
            Console.WriteLine($"SXPluginSDK: InitAds \"{config}\" scale {scaleFactor}");
            return string.IsNullOrEmpty(config) ? null : new SXADSWrapper(config, scaleFactor, listener);
        }

        public static SXAnalysisWrapper InitAnalysis(string config)
        {
            Console.WriteLine($"SXPluginSDK: InitAnalysis \"{config}\"");
            return new SXAnalysisWrapper();
        }

        public static SXOtherSDKWrapper InitOtherSDK(string config)
        {
            Console.WriteLine($"SXPluginSDK: InitOtherSDK \"{config}\"");
            return new SXOtherSDKWrapper();
        }

        public static void ExiteGame()
        {
            Console.WriteLine("SXPluginSDK: ExiteGame, the activity finishes");
        }

        public static string GetChannelName()
        {
            return ChannelName;
        }
    }

    /// <summary>
    /// Keeps each ad unit's state and reports events to the listener.
    /// </summary>
    public class SXADSWrapper
    {
        private enum State { None, Placed, Loaded, Shown }

        private class Unit
        {
            public string[] Config;
            public State State;
        }

        private readonly Dictionary<string, Unit> m_Units = new Dictionary<string, Unit>();
        private readonly float m_ScaleFactor;
        private readonly AndroidJavaProxy m_Listener;

        public SXADSWrapper(string config, float scaleFactor, AndroidJavaProxy listener)
        {
            foreach (string entry in config.Split(','))
            {
                string[] parts = entry.Trim().Split(':');
                m_Units[parts[0]] = new Unit { Config = parts };
            }
            m_ScaleFactor = scaleFactor;
            m_Listener = listener;
        }

        public void Create(string name)
        {
            Place(name, "at its default position");
        }

        public void CreateCustom(string name, int x, int y, int width, int height)
        {
            Place(name, $"at {Scaled(x, y)} size {Scaled(width, height)}");
        }

        public void ForceUpdatePosition(string name, int x, int y)
        {
            Console.WriteLine($"SXADS: {name} moved to {Scaled(x, y)}");
        }

        public void LoadAds(string name)
        {
            if (m_Units.TryGetValue(name, out Unit unit) && unit.State != State.None)
            {
                unit.State = State.Loaded;
                Fire("onAdLoaded", name);
            }
            else
                Fire("onAdFailedToLoad", name, "not placed");
        }

        public bool AdsIsReady(string name)
        {
            return Is(name, State.Loaded, out Unit _);
        }

        public void ShowAds(string name)
        {
            if (!Is(name, State.Loaded, out Unit unit))
                return;
            unit.State = State.Shown;
            Fire("onAdOpened", name);
            Fire("onAdStarted", name);
        }

        public void HideAds(string name)
        {
            if (!Is(name, State.Shown, out Unit unit))
                return;
            unit.State = State.Placed;
            if (unit.Config.Length == 3)
            {
                Fire("onAdCompleted", name);
                Fire("onAdRewarded", name, unit.Config[1], float.Parse(unit.Config[2], CultureInfo.InvariantCulture));
            }
            Fire("onAdClosed", name);
        }

        public void Destory(string name)
        {
            HideAds(name);
            if (m_Units.TryGetValue(name, out Unit unit))
                unit.State = State.None;
            Console.WriteLine($"SXADS: {name} destroyed");
        }

        public bool IsPermission(string name)
        {
            return m_Units.ContainsKey(name);
        }

        private void Place(string name, string where)
        {
            if (!m_Units.TryGetValue(name, out Unit unit))
            {
                Fire("onAdFailedToLoad", name, "not in the config");
                return;
            }
            unit.State = State.Placed;
            Console.WriteLine($"SXADS: {name} placed {where}");
        }

        private bool Is(string name, State state, out Unit unit)
        {
            return m_Units.TryGetValue(name, out unit) && unit.State == state;
        }

        private string Scaled(int a, int b)
        {
            return $"({a * m_ScaleFactor}, {b * m_ScaleFactor})";
        }

        private void Fire(string callback, params object[] args)
        {
            Console.WriteLine($"SXADS: {callback}({string.Join(", ", args)})");
            m_Listener.Invoke(callback, args);
        }
    }

    public class SXAnalysisWrapper
    {
        public void CustomEvent(string eventID, HashMap parameters)
        {
            Console.WriteLine($"SXAnalysis: {eventID} {parameters?.ToString() ?? "null"}");
        }
    }

    public class SXOtherSDKWrapper
    {
        public void CustomMethod(string sdkName, string methodName)
        {
            Console.WriteLine($"SXOtherSDK: {sdkName} calls {methodName}");
        }
    }
}
