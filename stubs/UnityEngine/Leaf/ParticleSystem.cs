// Stand-in for Unity's UnityEngine.ParticleSystem: main-module settings kept, no particles.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        public struct MainModule
        {
            private readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system) { m_System = system; }

            public float duration { get { return m_System.m_Duration; } }
            public bool loop { get { return m_System.m_Loop; } set { m_System.m_Loop = value; } }
        }

        [SerializeField] private float m_Duration = 5f;
        [SerializeField] private bool m_Loop = true;

        public MainModule main { get { return new MainModule(this); } }

        /// <summary>
        /// Does nothing here; Unity starts emitting particles.
        /// </summary>
        public void Play() { }
    }
}
