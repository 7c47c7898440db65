// Stand-in for Unity audio: clips with a length, sources that log what starts playing, a mixer keeping its parameters (changes logged).
using System;
using System.Collections.Generic;
using UnityEngine.Audio;
using UnityEngine.Simulation;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public float spatialBlend;
        public int priority = 128;
        public AudioMixerGroup outputAudioMixerGroup;
        [NonSerialized] double m_End = double.NegativeInfinity;

        // For the clip's length at its pitch, or until stopped when looping.
        public bool isPlaying => isActiveAndEnabled && Time.now < m_End;

        public void Play()
        {
            if (clip == null) return;
            EngineLog.Write(loop ? "music" : "sound", clip.name);
            m_End = loop ? double.PositiveInfinity : Time.now + clip.length / Math.Abs(pitch);
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null) EngineLog.Write("sound", clip.name);
        }

        public void Stop() => m_End = double.NegativeInfinity;

        // A looping track that goes silent with its object (faded out and destroyed) is heard stopping.
        void OnDisable()
        {
            if (loop && Time.now < m_End) EngineLog.Write("music", "stop " + clip.name);
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        [Serializable]
        class Parameter
        {
            public string name;
            public float value;
        }

        [SerializeField] List<Parameter> m_Parameters = new List<Parameter>();
        public List<AudioMixerGroup> groups = new List<AudioMixerGroup>();   // host setup

        public bool SetFloat(string name, float value)
        {
            Parameter p = m_Parameters.Find(x => x.name == name);
            if (p == null) m_Parameters.Add(p = new Parameter { name = name });
            // A track's volume heard changing (e.g. muted at -80 dB).
            if (p.value != value) EngineLog.Write("sound", $"volume {name} {value} dB");
            p.value = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            Parameter p = m_Parameters.Find(x => x.name == name);
            value = p != null ? p.value : 0f;
            return p != null;
        }

        public AudioMixerGroup[] FindMatchingGroups(string subPath) => groups.FindAll(g => g != null && g.name.StartsWith(subPath)).ToArray();
    }

    public class AudioMixerGroup : Object { }
}
