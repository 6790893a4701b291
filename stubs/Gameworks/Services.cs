// Stand-in for the com.norriria.gameworks platform services: each prints what it was asked and calls back where a callback is given.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.norriria.gameworks
{
    public static class GameworksSystem
    {
        public static void InitAllSystem() { Console.WriteLine("GameworksSystem.InitAllSystem"); }
    }

    public static class GameworksAppRate
    {
        public static void Init() { Console.WriteLine("GameworksAppRate.Init"); }
        public static void ShowRateApp() { Console.WriteLine("GameworksAppRate.ShowRateApp"); }
    }

    public class GWAppState : SingletonMono<GWAppState>
    {
        readonly List<Action> onFocused = new List<Action>();

        public void Initialize() { Console.WriteLine("GWAppState.Initialize"); }

        public void BindEvent_OnGameIsFocused(Action callback, string tag)
        {
            Console.WriteLine("GWAppState.BindEvent_OnGameIsFocused " + tag);
            onFocused.Add(callback);
        }

        void OnApplicationFocus(bool focus)
        {
            if (focus) foreach (Action a in onFocused) a();
        }
    }

    public class GameworksNativeShare : SingletonMono<GameworksNativeShare>
    {
        public void Share(string title, string text, string url, string imagePath)
        {
            Console.WriteLine("GameworksNativeShare.Share " + title + " | " + text + " | " + url + " | " + imagePath);
        }
    }

    public class GameworksTrackerMgr : SingletonMono<GameworksTrackerMgr>
    {
        public string GetChannelID() { return "default"; }
    }
}

namespace com.norriria.gameworks.webview
{
    public static class SimpleWebview
    {
        public static void ShowWebviewInformation(string bundleId, string channelId, RuntimePlatform platform, Action onFinish)
        {
            Console.WriteLine("SimpleWebview.ShowWebviewInformation " + bundleId + " " + channelId + " " + platform);
            if (onFinish != null) onFinish();
        }
    }
}

// Called from the game without the SDK's namespace.
public static class GWCoreUtils
{
    public static void JoinQQGroup() { System.Console.WriteLine("GWCoreUtils.JoinQQGroup"); }
}
