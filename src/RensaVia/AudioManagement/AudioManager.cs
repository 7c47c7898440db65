/*
 * Plays sounds and music on AudioSources it creates, one child object per sound at the given
 * position, routed to the mixer group named by group. Every sound gets an id; one-shot sounds end
 * with their clip, looped ones when StopSound is called with their id. Music loops; a new track
 * starts at once and fades in by increment per frame while the old one fades out by decrement per
 * frame (1 cuts it at once). Track volumes are the mixer's exposed parameters ("MUSIC", "SFX") in
 * dB, faded over fadeTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;

namespace RensaVia.AudioManagement
{
    public class AudioManager : MonoBehaviour
    {
        public AudioMixer Mixer;

        Dictionary<ulong, AudioSource> sounds;
        Dictionary<string, Coroutine> trackFades = new Dictionary<string, Coroutine>();
        ulong lastId;
        AudioSource music;

        public void InitializeAudioManagement()
        {
            if (sounds == null) sounds = new Dictionary<ulong, AudioSource>();
        }

        public ulong PlayOneShotSound(string group, AudioClip clip, Vector3 position, float volume, float spatialBlend, int priority, bool loop)
        {
            InitializeAudioManagement();
            sounds[++lastId] = CreateSource(group, clip, position, volume, spatialBlend, priority, loop);
            if (!loop) StopSound(lastId, clip != null ? clip.length : 0f);
            return lastId;
        }

        public void StopSound(ulong id, float delay)
        {
            AudioSource source;
            if (sounds == null || !sounds.TryGetValue(id, out source)) return;

            sounds.Remove(id);
            StartCoroutine(StopAfter(source, delay));
        }

        public void PlayMusicWithLoop(string group, AudioClip clip, Vector3 position, float volume, float spatialBlend, float decrement, float increment)
        {
            StopMusic(decrement);
            music = CreateSource(group, clip, position, 0f, spatialBlend, 0, true);
            StartCoroutine(Fade(music, volume, increment));
        }

        public void StopMusic(float decrement)
        {
            if (music == null) return;

            StartCoroutine(Fade(music, 0f, decrement));
            music = null;
        }

        public void SetTrackVolume(string track, float volume, float fadeTime)
        {
            Coroutine running;
            if (trackFades.TryGetValue(track, out running)) StopCoroutine(running);
            trackFades.Remove(track);

            if (fadeTime > 0f) trackFades[track] = StartCoroutine(FadeTrack(track, volume, fadeTime));
            else Mixer.SetFloat(track, volume);
        }

        public float GetTrackVolume(string track)
        {
            float volume;
            Mixer.GetFloat(track, out volume);
            return volume;
        }

        AudioSource CreateSource(string group, AudioClip clip, Vector3 position, float volume, float spatialBlend, int priority, bool loop)
        {
            AudioSource source = new GameObject(group + " " + (clip != null ? clip.name : "")).AddComponent<AudioSource>();
            source.transform.SetParent(transform);
            source.transform.position = position;
            source.outputAudioMixerGroup = Mixer != null ? Mixer.FindMatchingGroups(group).FirstOrDefault() : null;
            source.clip = clip;
            source.volume = volume;
            source.spatialBlend = spatialBlend;
            source.priority = priority;
            source.loop = loop;
            source.Play();
            return source;
        }

        IEnumerator StopAfter(AudioSource source, float delay)
        {
            yield return new WaitForSeconds(delay);

            if (source != null) Destroy(source.gameObject);
        }

        IEnumerator Fade(AudioSource source, float target, float step)
        {
            while (source != null && source.volume != target)
            {
                float gap = target - source.volume;
                source.volume = Mathf.Abs(gap) <= step ? target : source.volume + Mathf.Sign(gap) * step;
                if (source.volume != target) yield return null;
            }

            if (target == 0f && source != null) Destroy(source.gameObject);
        }

        IEnumerator FadeTrack(string track, float volume, float fadeTime)
        {
            float start = GetTrackVolume(track);
            for (float time = 0f; time < fadeTime; time += Time.deltaTime)
            {
                Mixer.SetFloat(track, Mathf.Lerp(start, volume, time / fadeTime));
                yield return null;
            }

            Mixer.SetFloat(track, volume);
            trackFades.Remove(track);
        }
    }
}
