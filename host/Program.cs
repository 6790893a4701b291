// The start: does Unity's part for the game (scenes, prefabs, frame loop, input) and takes a player's typed commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = null, scene = "TitleScene";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--data") data = args[i + 1];
                else if (args[i] == "--scene") scene = args[i + 1];
                else if (args[i] == "--platform") Application.platform = Enum.Parse<RuntimePlatform>(args[i + 1]);
            }
            Start(data ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game-data"), scene);
            string line;
            while (!Application.quitRequested && (line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                try { Command(line); }
                catch (Exception e) { Console.WriteLine("[host] " + e.Message); }
            }
            return 0;
        }

        /// <summary>Resets the engine, points the save folder at data and loads the first scene, as a launch does.</summary>
        public static void Start(string data, string scene = "TitleScene")
        {
            Engine.Reset();
            Application.quitRequested = false;
            Directory.CreateDirectory(data);
            Application.persistentDataPath = data;
            // Nothing leaves this machine: the shop's web clock request goes to a closed local port and
            // falls back to the device clock.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9");
            Scenes.Register();
            SceneManager.Load(scene);
            Engine.Step();
        }

        public static void Command(string line)
        {
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            switch (w[0])
            {
                case "wait": Engine.Run(Number(w[1])); break;
                case "click": Click(w[1], Place(w, 3)); break;
                case "down": Pointer(Target(w[1], Place(w, 3)), EventTriggerType.PointerDown); break;
                case "up": Pointer(Target(w[1], Place(w, 3)), EventTriggerType.PointerUp); break;
                case "drag": Drag(Target(w[1], Place(w, 5)), Number(w[w.Length - 2]), Number(w[w.Length - 1])); break;
                case "back": Input.PressKey(KeyCode.Escape); Engine.Step(); break;
                case "screen": Console.Write(Screen()); break;
                case "resume": Resume(); break;
                default: throw new ArgumentException("unknown command: " + w[0]);
            }
        }

        static float Number(string s) => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Where a path repeats, the place given after it (1 the first); length is the command's length with it.</summary>
        static int Place(string[] w, int length) => w.Length == length ? int.Parse(w[2]) : 1;

        /// <summary>
        /// The active object with that name or path, the place-th of those that share it; while the dialog canvas has an
        /// active child, the last one covers the screen and takes the taps.
        /// </summary>
        public static GameObject Target(string name, int place = 1)
        {
            GameObject go = Engine.Objects.Where(g => g.activeInHierarchy && (name.Contains('/') ? ObjectPath(g.transform) == name.TrimStart('/') : g.name == name))
                .ElementAtOrDefault(place - 1) ?? throw new ArgumentException("no active object " + name + (place > 1 ? " " + place : ""));
            Transform top = GameObject.FindWithTag("DialogCanvasTag")?.transform.Cast<Transform>().LastOrDefault(c => c.gameObject.activeSelf);
            for (Transform t = go.transform; top != null; t = t.parent)
                if (t == top) break;
                else if (t == null) throw new ArgumentException(name + " is covered by " + ObjectPath(top));
            return go;
        }

        /// <summary>Presses the object's button as a tap on it would.</summary>
        public static void Click(string name, int place = 1)
        {
            Button b = Target(name, place).GetComponent<Button>() ?? throw new ArgumentException(name + " has no button");
            if (!b.interactable || !b.enabled) throw new ArgumentException(name + " is not interactable");
            b.onClick.Invoke();
            Engine.Step();
        }

        static void Pointer(GameObject go, EventTriggerType type)
        {
            Input.SetPointer(type == EventTriggerType.PointerDown, go.transform.position);
            foreach (EventTrigger t in go.GetComponents<EventTrigger>())
                foreach (EventTrigger.Entry e in t.triggers.Where(e => e.eventID == type).ToArray())
                    e.callback.Invoke(new BaseEventData(null));
            Engine.Step();
        }

        static void Drag(GameObject go, float dx, float dy)
        {
            go.SendMessage("Drag", new Vector2(dx, dy), SendMessageOptions.DontRequireReceiver);
            Engine.Step();
        }

        /// <summary>The player comes back to the app (from a link, the store or another app), as Unity tells each script.</summary>
        public static void Resume()
        {
            foreach (GameObject go in Engine.Objects.Where(g => g.activeInHierarchy))
            {
                go.SendMessage("OnApplicationPause", false, SendMessageOptions.DontRequireReceiver);
                go.SendMessage("OnApplicationFocus", true, SendMessageOptions.DontRequireReceiver);
            }
            Engine.Step();
        }

        /// <summary>The active texts, buttons and tap areas, by object path (with its place where a path repeats).</summary>
        public static string Screen()
        {
            var sb = new System.Text.StringBuilder();
            var seen = new Dictionary<string, int>();
            foreach (GameObject go in Engine.Objects.Where(g => g.activeInHierarchy))
            {
                string path = ObjectPath(go.transform);
                seen[path] = seen.GetValueOrDefault(path) + 1;
                if (seen[path] > 1) path += " " + seen[path];
                string text = go.GetComponent<Text>() is Text t && t.enabled ? t.text
                    : go.GetComponent<TMPro.TextMeshProUGUI>() is TMPro.TextMeshProUGUI m && m.enabled ? m.text : null;
                if (!string.IsNullOrEmpty(text)) sb.Append(path).Append(": ").AppendLine(text.Replace("\n", " / "));
                if (go.GetComponent<Button>() is Button b && b.enabled) sb.Append(path).AppendLine(" [button]");
                if (go.GetComponent<EventTrigger>() != null) sb.Append(path).AppendLine(" [tap area]");
            }
            return sb.ToString();
        }

        public static string ObjectPath(Transform t) => t.parent == null ? t.name : ObjectPath(t.parent) + "/" + t.name;
    }
}
