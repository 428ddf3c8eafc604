/*
 * Checks the Android system end to end against the console-logging Java side. xUnit builds
 * JobTests anew for each test, so each test gets an empty RecordingListener, makes it the
 * manager's listener and reinitialises ads. The system itself is one shared object. Tests run one
 * at a time because they share static state: the listener, Console.Out, the current culture and
 * the channel name. Console output is captured by swapping the writer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using SXPluginSDK.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SXPluginSDK.Tests
{
    /// <summary>
    /// Records each ad event with its arguments.
    /// </summary>
    public class RecordingListener : ISXADSListener
    {
        public readonly List<string> Events = new List<string>();
        public void onAdLoaded(string adsID) => Events.Add($"loaded {adsID}");
        public void onAdFailedToLoad(string adsID, string errorReason) => Events.Add($"failed {adsID} {errorReason}");
        public void onAdStarted(string adsID) => Events.Add($"started {adsID}");
        public void onAdOpened(string adsID) => Events.Add($"opened {adsID}");
        public void onAdClosed(string adsID) => Events.Add($"closed {adsID}");
        public void onAdLeftApplication(string adsID) => Events.Add($"left {adsID}");
        public void onAdRewarded(string adsID, string type, float amount) => Events.Add($"rewarded {adsID} {type} {amount}");
        public void onAdCompleted(string adsID) => Events.Add($"completed {adsID}");
    }

    public class JobTests
    {
        /// <summary>
        /// New for each test, so Events starts empty.
        /// </summary>
        private readonly RecordingListener m_Listener = new RecordingListener();
        /// <summary>
        /// The manager creates this object once, so every test uses the same one.
        /// </summary>
        private readonly SXSystem m_System = SXPluginSDKMgr.SXSystem;

        public JobTests()
        {
            SXPluginSDKMgr.ADSListener = m_Listener;
            // Each test starts from this config: banner is a plain unit, video is a rewarded unit
            // with type coin and amount 2.5, and positions and sizes are scaled by 2.
            m_System.InitADS("banner,video:coin:2.5", 2f);
        }

        /// <summary>
        /// Captures everything written to the console while action runs, then puts the previous
        /// writer back.
        /// </summary>
        private static string Output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            action();
            Console.SetOut(console);
            return output.ToString();
        }

        [Fact]
        public void StartCreatesTheAndroidSystemOnce()
        {
            Assert.IsType<SXPluginSDKAndroid>(m_System);
            Assert.Same(m_System, SXPluginSDKMgr.SXSystem);
        }

        [Fact]
        public void PlacingScalesPositionAndSize()
        {
            string output = Output(() =>
            {
                m_System.SXADSPlugin.CreateCustom("banner", 10, 20, 300, 50);
                m_System.SXADSPlugin.ForceUpdatePosition("banner", 5, 7);
            });
            // Each value is multiplied by 2: 10 and 20 become 20 and 40, 300 and 50 become 600 and
            // 100.
            Assert.Contains("banner placed at (20, 40) size (600, 100)", output);
            // The move is scaled the same way: 5 and 7 become 10 and 14.
            Assert.Contains("banner moved to (10, 14)", output);
        }

        [Fact]
        public void AdLifeCycleReachesTheGame()
        {
            SXADSPlugin ads = m_System.SXADSPlugin;
            ads.Create("video");
            ads.LoadAds("video");
            Assert.True(ads.AdsIsReady("video"));
            ads.ShowAds("video");
            // Once the ad is shown it is no longer in the loaded state, so it does not count as
            // ready.
            Assert.False(ads.AdsIsReady("video"));
            ads.HideAds("video");
            // Showing reports opened before started; because video has a reward in its config,
            // completed and rewarded come before closed.
            Assert.Equal(new[] { "loaded video", "opened video", "started video", "completed video",
                "rewarded video coin 2.5", "closed video" }, m_Listener.Events);
        }

        [Fact]
        public void DestoryForgetsThePlacedAd()
        {
            SXADSPlugin ads = m_System.SXADSPlugin;
            ads.Create("banner");
            ads.Destory("banner");
            ads.LoadAds("banner");
            // Creating and destroying raise no listener events, and the destroyed unit is back to
            // unplaced, so the load fails.
            Assert.Equal(new[] { "failed banner not placed" }, m_Listener.Events);
        }

        [Fact]
        public void AdsOutsideTheConfigFail()
        {
            m_System.SXADSPlugin.Create("popup");
            m_System.SXADSPlugin.CreateCustom("popup", 0, 0, 1, 1);
            // Both ways of placing report the same failure for a name outside the config.
            Assert.Equal(new[] { "failed popup not in the config", "failed popup not in the config" }, m_Listener.Events);
            Assert.True(m_System.SXADSPlugin.IsPermission("banner"));
            Assert.False(m_System.SXADSPlugin.IsPermission("popup"));
        }

        [Fact]
        public void EmptyAdsConfigSkipsEveryCall()
        {
            // An empty config switches ads off: every later call is skipped and every query
            // returns false.
            m_System.InitADS("", 1f);
            SXADSPlugin ads = m_System.SXADSPlugin;
            string output = Output(() =>
            {
                ads.Create("banner");
                ads.CreateCustom("banner", 0, 0, 1, 1);
                ads.ForceUpdatePosition("banner", 0, 0);
                ads.LoadAds("banner");
                ads.ShowAds("banner");
                ads.HideAds("banner");
                ads.Destory("banner");
            });
            // Not even the Java side's log lines appear, so none of these calls reached it.
            Assert.Equal("", output);
            Assert.False(ads.AdsIsReady("banner"));
            Assert.False(ads.IsPermission("banner"));
            Assert.Empty(m_Listener.Events);
        }

        /// <summary>
        /// Each row gives the callback name, the record it should produce and the arguments passed
        /// on; the reward amount is written as 1.5f to match the float parameter.
        /// </summary>
        [Theory]
        [InlineData("onAdLoaded", "loaded a", "a")]
        [InlineData("onAdFailedToLoad", "failed a no fill", "a", "no fill")]
        [InlineData("onAdStarted", "started a", "a")]
        [InlineData("onAdOpened", "opened a", "a")]
        [InlineData("onAdClosed", "closed a", "a")]
        [InlineData("onAdLeftApplication", "left a", "a")]
        [InlineData("onAdRewarded", "rewarded a gem 1.5", "a", "gem", 1.5f)]
        [InlineData("onAdCompleted", "completed a", "a")]
        public void JavaCallbacksReachTheGame(string callback, string expected, params object[] args)
        {
            // Calls the C# listener proxy by method name, the same way a Java callback arrives.
            new SXADSListener().Invoke(callback, args);
            Assert.Equal(new[] { expected }, m_Listener.Events);
        }

        [Fact]
        public void AnalyticsSendsAMapOrNull()
        {
            m_System.InitAnalysis("analysis");
            SXAnalysisPlugin analysis = m_System.SXAnalysisPlugin;
            CultureInfo culture = CultureInfo.CurrentCulture;
            // German formats 1.5 as "1,5", so the assertion on "score=1.5" shows that numbers are
            // formatted independently of culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            string output = Output(() =>
            {
                analysis.CustomEvent("end", new Dictionary<string, object> { { "name", "forest" }, { "score", 1.5 } });
                analysis.CustomEvent("empty", new Dictionary<string, object>());
                analysis.CustomEvent("none", null);
            });
            // Restored so later tests run in the original culture.
            CultureInfo.CurrentCulture = culture;
            Assert.Contains("end {name=forest, score=1.5}", output);
            // An empty dictionary is sent as null, just like no dictionary.
            Assert.Contains("empty null", output);
            Assert.Contains("none null", output);
        }

        [Fact]
        public void AnalyticsParameterThatIsNotANumberFails()
        {
            m_System.InitAnalysis("analysis");
            Dictionary<string, object> parameters = new Dictionary<string, object> { { "won", true } };
            // A value that is not a number cannot be sent, and the FormatException reaches the
            // caller as itself rather than wrapped.
            Assert.Throws<FormatException>(() => m_System.SXAnalysisPlugin.CustomEvent("end", parameters));
        }

        [Fact]
        public void OtherSDKMethodIsCalled()
        {
            m_System.InitOtherSDK("other");
            Assert.Contains("share calls Open", Output(() => m_System.SXOtherSDKPlugin.CustomMethod("share", "Open")));
        }

        [Fact]
        public void ExiteGameFinishesTheActivity()
        {
            Assert.Contains("ExiteGame", Output(() => m_System.ExiteGame()));
        }

        [Fact]
        public void ChannelIsReadOnEachRead()
        {
            com.solsavia.sxpluginsdk.SXPluginSDK.ChannelName = "store";
            // The value set on the Java side is read through the system.
            Assert.Equal("store", m_System.ChannelName);
            com.solsavia.sxpluginsdk.SXPluginSDK.ChannelName = "other";
            // A second read sees the new value, so the channel is not cached.
            Assert.Equal("other", m_System.ChannelName);
        }
    }
}
