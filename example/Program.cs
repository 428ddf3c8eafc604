/*
 * Runs one session of the plug-in from the game's side: it sets the channel and the ad listener,
 * gets the platform system from SXPluginSDKMgr, then initialises and drives ads, analytics and
 * another SDK in turn, and finally reads the channel and exits. Each Init call comes before the
 * plugin property it sets up is used.
 */
using System;
using System.Collections.Generic;
using SXPluginSDK;

namespace SXPluginSDK.Example
{
    /// <summary>
    /// Plays the game's part: prints each ad event with its arguments.
    /// </summary>
    public class PrintingListener : ISXADSListener
    {
        public void onAdLoaded(string adsID) => Console.WriteLine($"game: loaded {adsID}");
        public void onAdFailedToLoad(string adsID, string errorReason) => Console.WriteLine($"game: failed {adsID}: {errorReason}");
        public void onAdStarted(string adsID) => Console.WriteLine($"game: started {adsID}");
        public void onAdOpened(string adsID) => Console.WriteLine($"game: opened {adsID}");
        public void onAdClosed(string adsID) => Console.WriteLine($"game: closed {adsID}");
        public void onAdLeftApplication(string adsID) => Console.WriteLine($"game: left application {adsID}");
        public void onAdRewarded(string adsID, string type, float amount) => Console.WriteLine($"game: rewarded {adsID} {amount} {type}");
        public void onAdCompleted(string adsID) => Console.WriteLine($"game: completed {adsID}");
    }

    public static class Program
    {
        public static void Main()
        {
            com.solsavia.sxpluginsdk.SXPluginSDK.ChannelName = "example-store";
            // Set before InitADS, so the ad events raised by the calls below reach
            // PrintingListener.
            SXPluginSDKMgr.ADSListener = new PrintingListener();
            SXSystem system = SXPluginSDKMgr.SXSystem;

            system.InitADS("banner,video:coin:10", 2f);
            SXADSPlugin ads = system.SXADSPlugin;
            // With scale factor 2, this banner is placed at (20, 40) with size (640, 100).
            ads.CreateCustom("banner", 10, 20, 320, 50);
            ads.Create("video");
            ads.ForceUpdatePosition("banner", 0, 100);
            ads.LoadAds("video");
            Console.WriteLine($"game: video ready {ads.AdsIsReady("video")}, permission {ads.IsPermission("video")}");
            ads.ShowAds("video");
            // The video is a rewarded unit with type coin and amount 10, so hiding it after it was
            // shown reports completed, then rewarded, then closed.
            ads.HideAds("video");
            ads.Destory("banner");
            // popup is not in the ad config, so this load is reported to the listener as a
            // failure.
            ads.LoadAds("popup");

            system.InitAnalysis("analysis");
            system.SXAnalysisPlugin.CustomEvent("level_end", new Dictionary<string, object> { { "name", "forest" }, { "score", 1.5 } });
            system.SXAnalysisPlugin.CustomEvent("start", null);

            system.InitOtherSDK("other");
            system.SXOtherSDKPlugin.CustomMethod("share", "Open");

            Console.WriteLine($"game: channel {system.ChannelName}");
            system.ExiteGame();
        }
    }
}
