// Stand-in for Unity's audio (AudioClip, AudioSource, AudioListener): nothing is heard; a source plays for its clip's length.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; }
    }

    public sealed class AudioSource : Behaviour
    {
        private bool m_Playing;
        private float m_StartTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }

        public bool isPlaying
        {
            get { return m_Playing && clip != null && (loop || Time.time - m_StartTime < clip.length); }
        }

        public void Play() { m_Playing = true; m_StartTime = Time.time; }
    }

    public sealed class AudioListener : Behaviour
    {
    }
}
