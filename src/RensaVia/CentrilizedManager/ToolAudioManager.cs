/*
 * Routes sound and music requests to an AudioManager, looking up each clip and its group, volume
 * and spatial blend in collection managers by enum or by name. Every sound plays at this object's
 * position. Looped sounds return an id that StopLoopedSound needs later, while one-shot sounds
 * return nothing to the caller.
 */
using UnityEngine;
using RensaVia.AudioManagement;

namespace RensaVia.CentrilizedManager
{
    public class ToolAudioManager : HyperToolManager
    {
        [SerializeField]
        private AudioManager _aManager;
        public AudioManager AudioManager
        {
            get { return _aManager; }
        }




        [SerializeField]
        private AudioCollectionManager _cManager;
        public AudioCollectionManager AudioCollection
        {
            get { return _cManager; }
        }

        [SerializeField]
        private MusicCollectionManager _musicManager;

        public MusicCollectionManager MusicCollection
        {
            get { return _musicManager; }
        }

        public override void Init()
        {
            if (_aManager != null)
            {
                _aManager.InitializeAudioManagement();
            }
        }

        /// <summary>
        /// A collection type the collection manager doesn't return plays nothing; a found one plays
        /// once, with its group name taken from ToString.
        /// </summary>
        public void PlaySoundFromCollection(ACollectionType collectionName)
        {
            AudioCollection aux = _cManager.GetCollectionByName(collectionName);
            if (aux != null)
            {
                _aManager.PlayOneShotSound(aux.audioGroup.ToString(), aux.audioClip, this.transform.position, aux.volume, aux.spatialBlend, 128, false);
            }
        }

        /// <summary>
        /// Same lookup as PlaySoundFromCollection but with the loop flag set; keep the returned id,
        /// because it is the only handle StopLoopedSound accepts.
        /// </summary>
        public ulong PlayLoopedSound(ACollectionType collectionName)
        {
            AudioCollection aux = _cManager.GetCollectionByName(collectionName);
            if (aux == null) return 0;
            return _aManager.PlayOneShotSound(aux.audioGroup.ToString(), aux.audioClip, this.transform.position, aux.volume, aux.spatialBlend, 128, true);
        }

        public void StopLoopedSound(ulong id, float delayed)
        {
            _aManager.StopSound(id,delayed);
        }

        /// <summary>
        /// A name the music collection doesn't know plays nothing; decrement is forwarded to
        /// PlayMusicWithLoop on the MUSIC group track, and StopMusic uses the same default.
        /// </summary>
        public void PlayMusic(string musicName, float decrement = 0.1f)
        {
            AudioClip aux = _musicManager.GetMusicByName(musicName);
            if (aux != null)
            {
                _aManager.PlayMusicWithLoop(ACollectionGroup.MUSIC.ToFString(), aux, this.transform.position, 1f, 1f, decrement, 0.05f);
            }
        }

        public void StopMusic(float decrement = 0.1f)
        {
            _aManager.StopMusic(decrement);
        }

        /// <summary>
        /// Tracks are addressed by the group's ToFString name, the same key GetVolumeForTrack
        /// reads; with the default fadeTime of 0 the volume is passed on with no fade.
        /// </summary>
        public void SetVolumeLevelForTrack(ACollectionGroup group, float volume, float fadeTime = 0f)
        {
             _aManager.SetTrackVolume(group.ToFString(), volume, fadeTime);
        }

         public float GetVolumeForTrack(ACollectionGroup group)
        {
            return  _aManager.GetTrackVolume(group.ToFString());
        }
    }
}
