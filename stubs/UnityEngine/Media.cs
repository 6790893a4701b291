// Stand-in for Unity media and display components: CanvasGroup, ParticleSystem, Animator, Sprite, SpriteAtlas, Texture2D, ScreenCapture.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] private float m_Alpha = 1f;
        public float alpha { get => m_Alpha; set => m_Alpha = Math.Clamp(value, 0f, 1f); }
    }

    public sealed class ParticleSystem : Component
    {
        /// <summary>
        /// Play does nothing here, while Unity's starts the system emitting.
        /// </summary>
        public void Play() { }
    }

    public sealed class Animator : Behaviour
    {
        public float speed = 1f;

        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name) h = (h ^ c) * 16777619;
            return (int)h;
        }

        /// <summary>
        /// Play and SetTrigger do nothing here, while Unity's change the animation state.
        /// </summary>
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) { }

        public void SetTrigger(string name) { }
    }

    public sealed class Sprite : Object { }

    public sealed class Texture2D : Object
    {
        public int width { get; }
        public int height { get; }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        // A valid grey baseline JPEG of this size: one-code Huffman tables, every 8x8 block "DC 0, EOB".
        public byte[] EncodeToJPG()
        {
            int blocks = (width + 7) / 8 * ((height + 7) / 8), bits = 2 * blocks;
            var o = new List<byte> { 0xFF, 0xD8, 0xFF, 0xDB, 0, 67, 0 };
            for (int i = 0; i < 64; i++) o.Add(1);
            o.AddRange(new byte[] { 0xFF, 0xC0, 0, 11, 8, (byte)(height >> 8), (byte)height, (byte)(width >> 8), (byte)width, 1, 1, 0x11, 0 });
            foreach (byte table in new byte[] { 0x00, 0x10 })
            {
                o.AddRange(new byte[] { 0xFF, 0xC4, 0, 20, table, 1 });
                o.AddRange(new byte[16]);
            }
            o.AddRange(new byte[] { 0xFF, 0xDA, 0, 8, 1, 1, 0x00, 0, 63, 0 });
            o.AddRange(new byte[(bits + 7) / 8]);
            if (bits % 8 != 0) o[o.Count - 1] = (byte)((1 << (8 - bits % 8)) - 1);
            o.AddRange(new byte[] { 0xFF, 0xD9 });
            return o.ToArray();
        }
    }

    public static class ScreenCapture
    {
        /// <summary>
        /// The texture holds no captured image, only the screen size times superSize, e.g. 800×600
        /// at superSize 2 gives 1600×1200.
        /// </summary>
        public static Texture2D CaptureScreenshotAsTexture(int superSize = 1) => new Texture2D(Screen.width * superSize, Screen.height * superSize);
    }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        /// <summary>
        /// Any name gives a new sprite here, while Unity's returns null for a name not in the
        /// atlas.
        /// </summary>
        public Sprite GetSprite(string name) => new Sprite { name = name };
    }
}
