// Stand-in for com.norriria.gameworks XPlayerPrefs and XPlayerPrefsAppListener: plain UnityEngine.PlayerPrefs.
using System;
using UnityEngine;

namespace com.norriria.gameworks
{
    public static class XPlayerPrefs
    {
        public static void Init() { Console.WriteLine("XPlayerPrefs.Init"); }
        public static int GetInt(string key, int defaultValue) { return PlayerPrefs.GetInt(key, defaultValue); }
        public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
        public static string GetString(string key, string defaultValue) { return PlayerPrefs.GetString(key, defaultValue); }
        public static void SetString(string key, string value) { PlayerPrefs.SetString(key, value); }
        public static void DeleteAll() { PlayerPrefs.DeleteAll(); }
        public static void Save() { PlayerPrefs.Save(); }
    }

    public class XPlayerPrefsAppListener : SingletonMono<XPlayerPrefsAppListener>
    {
        public void Init() { Console.WriteLine("XPlayerPrefsAppListener.Init"); }
    }
}
