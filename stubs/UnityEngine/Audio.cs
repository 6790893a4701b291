// Stand-in for Unity audio (AudioClip, AudioSource, AudioSettings): no sound, only timing; starts print "[sound] name" (with "(muted)" on a muted source).
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; private set; }
        AudioClip() { }

        /// <summary>
        /// channels and stream are ignored here; length is lengthSamples divided by frequency, as
        /// in Unity, e.g. 44100 samples at 22050 Hz gives 2 seconds.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
            => new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public static class AudioSettings
    {
        public static double dspTime => Time.realtimeSinceStartup;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, mute;
        [SerializeField] private float m_Volume = 1f;
        private bool m_Playing, m_Paused;
        private double m_Start, m_PausedAt;

        public float volume { get => m_Volume; set => m_Volume = Math.Clamp(value, 0f, 1f); }
        public bool isPlaying => m_Playing && !m_Paused && clip != null && (loop || AudioSettings.dspTime - m_Start < clip.length);

        public void Play() => PlayScheduled(AudioSettings.dspTime);

        public void PlayScheduled(double time)
        {
            if (clip == null) return;
            m_Playing = true;
            m_Paused = false;
            m_Start = time;
            Console.WriteLine("[sound] " + clip.name + (mute ? " (muted)" : ""));
        }

        public void Stop() { m_Playing = m_Paused = false; }

        public void Pause()
        {
            if (!m_Playing || m_Paused) return;
            m_Paused = true;
            m_PausedAt = AudioSettings.dspTime;
        }

        public void UnPause()
        {
            if (!m_Paused) return;
            m_Paused = false;
            m_Start += AudioSettings.dspTime - m_PausedAt;
        }
    }
}
