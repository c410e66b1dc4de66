// Part of the Unity engine stand-in: audio. Nothing is heard: sources only keep what the scripts set, and
// a played source counts as playing until Stop() (clips are blank placeholders with no length).
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip() { }
    }

    public class AudioSource : Behaviour
    {
        bool m_Playing;

        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool isPlaying { get { return m_Playing; } }

        public void Play() { m_Playing = true; }

        public void PlayDelayed(float delay) { m_Playing = true; }

        public void Stop() { m_Playing = false; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}
