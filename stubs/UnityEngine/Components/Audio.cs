// Stand-in for the engine's audio (AudioSource, AudioClip, AudioListener): a silent device that remembers what it was told.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>Seconds; 0 for a blank placeholder. Settable in the stand-in.</summary>
        public float length { get; set; }
    }

    public class AudioListener : Behaviour
    {
        // A new run of the engine starts with the listener's defaults.
        static AudioListener() { EngineLoop.OnReset += () => { volume = 1f; pause = false; }; }

        /// <summary>Master volume, 1 by default.</summary>
        public static float volume { get; set; } = 1f;

        /// <summary>While true, sources that do not ignore the listener pause are held.</summary>
        public static bool pause { get; set; }
    }

    /// <summary>
    /// Play starts the clip from the beginning; isPlaying is true from Play until Pause (or until a
    /// clip with a length ends when not looping), except while the listener pause holds it. Time runs in real (unscaled) seconds.
    /// </summary>
    public class AudioSource : Behaviour
    {
        private bool m_Playing;
        private bool m_Paused;
        private float m_StartedAt;
        private float m_PausedAt;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool ignoreListenerPause { get; set; }

        public bool isPlaying
        {
            get { return m_Playing && !m_Paused && !(AudioListener.pause && !ignoreListenerPause) && !Ended(); }
        }

        /// <summary>Seconds into the clip (wrapping when looping).</summary>
        public float time
        {
            get
            {
                if (!m_Playing)
                    return 0f;
                float elapsed = m_Paused ? m_PausedAt - m_StartedAt : Time.unscaledTime - m_StartedAt;
                float length = clip != null ? clip.length : 0f;
                if (length <= 0f)
                    return elapsed;
                return loop ? elapsed % length : Mathf.Min(elapsed, length);
            }
            set
            {
                float now = m_Paused ? m_PausedAt : Time.unscaledTime;
                m_StartedAt = now - value;
            }
        }

        public void Play()
        {
            m_Playing = true;
            m_Paused = false;
            m_StartedAt = Time.unscaledTime;
        }

        public void Pause()
        {
            if (!m_Playing || m_Paused)
                return;
            m_Paused = true;
            m_PausedAt = Time.unscaledTime;
        }

        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, 1f);
        }

        /// <summary>A one-shot plays over the source and leaves its state alone: nothing to do on a silent device.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        private bool Ended()
        {
            if (loop || clip == null || clip.length <= 0f)
                return false;
            return Time.unscaledTime - m_StartedAt >= clip.length;
        }
    }
}
