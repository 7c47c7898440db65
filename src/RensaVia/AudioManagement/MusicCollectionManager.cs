/*
 * The music asset: the music clips, found by clip name ("MainMenu", "LevelIntro", "LevelLoop").
 * GetMusicByName returns null for a name it does not hold.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RensaVia.AudioManagement
{
    [CreateAssetMenu(fileName = "MusicCollectionManager", menuName = "Audio/Music Collection Manager")]
    public class MusicCollectionManager : ScriptableObject
    {
        public List<AudioClip> musics = new List<AudioClip>();

        public AudioClip GetMusicByName(string name)
        {
            return musics.Find(music => music != null && music.name == name);
        }
    }
}
