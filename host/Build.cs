// Small helpers for making the objects a scene or prefab file would hold: objects, buttons, texts, images,
// blank art and sound with names.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Host
{
    public static class Build
    {
        public static GameObject Obj(string name, Transform parent = null, string tag = null, bool active = true)
        {
            var go = new GameObject(name, typeof(RectTransform));
            if (parent != null) go.transform.SetParent(parent, false);
            if (tag != null) go.tag = tag;
            go.SetActive(active);
            return go;
        }

        public static T Add<T>(string name, Transform parent = null, string tag = null, bool active = true) where T : Component
            => Obj(name, parent, tag, active).AddComponent<T>();

        /// <summary>A button whose press calls the handler a scene file would bind.</summary>
        public static Button Button(string name, Transform parent, UnityAction onClick, string label = null)
        {
            Button b = Add<Button>(name, parent);
            b.gameObject.AddComponent<Image>();
            b.onClick.AddListener(onClick);
            if (label != null) Tmp("Text", b.transform, label);
            return b;
        }

        public static TextMeshProUGUI Tmp(string name, Transform parent, string text = "", bool active = true)
        {
            TextMeshProUGUI t = Add<TextMeshProUGUI>(name, parent, null, active);
            t.text = text;
            return t;
        }

        public static Text Text(string name, Transform parent, string text = "")
        {
            Text t = Add<Text>(name, parent);
            t.text = text;
            return t;
        }

        public static Image Image(string name, Transform parent, bool active = true)
        {
            Image i = Add<Image>(name, parent, null, active);
            i.sprite = Sprite(name);
            return i;
        }

        public static Sprite Sprite(string name) => new Sprite { name = name };

        public static AudioClip Clip(string name, float seconds) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

        /// <summary>Blank clips named after an enum's members, in its order.</summary>
        public static AudioClip[] Clips<E>(float seconds) where E : Enum
            => Array.ConvertAll(Enum.GetNames(typeof(E)), n => Clip(n, seconds));

        /// <summary>A SpriteStudio root with named animations (frames at 30 fps, with user-data keys).</summary>
        public static Script_SpriteStudio_Root Anime(string name, Transform parent, params (string name, int frames, (int frame, int value)[] keys)[] animations)
        {
            var root = Add<Script_SpriteStudio_Root>(name, parent);
            foreach (var a in animations) root.AnimationAdd(a.name, a.frames, 30, a.keys ?? new (int, int)[0]);
            return root;
        }

        public static void Set(object target, string field, object value)
        {
            var f = target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                ?? throw new MissingFieldException(target.GetType().Name, field);
            f.SetValue(target, value);
        }

        /// <summary>Registers a prefab built by make under name for Resources.Load, and returns it.</summary>
        public static GameObject Prefab(string name, Func<GameObject> make)
        {
            GameObject p = Engine.Prefab(make);
            p.name = name;
            Resources.Register(name, p);
            return p;
        }
    }
}
