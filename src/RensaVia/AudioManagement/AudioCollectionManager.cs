/*
 * The sound collections asset: each collection is a sound type with its clip, track group, volume
 * and spatial blend. GetCollectionByName returns null for a type it does not hold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RensaVia.AudioManagement
{
    [CreateAssetMenu(fileName = "AudioCollectionManager", menuName = "Audio/Audio Collection Manager")]
    public class AudioCollectionManager : ScriptableObject
    {
        public List<AudioCollection> collections = new List<AudioCollection>();

        public AudioCollection GetCollectionByName(ACollectionType type)
        {
            return collections.Find(collection => collection.type == type);
        }
    }

    [Serializable]
    public class AudioCollection
    {
        public ACollectionType type;
        public ACollectionGroup audioGroup;
        public AudioClip audioClip;
        public float volume = 1f;
        public float spatialBlend;
    }
}
