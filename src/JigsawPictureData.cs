/*
 * Asset for one mountain's jigsaw picture, with each piece's state saved in player prefs under
 * JigsawStateKey plus its index. True means the piece is still locked, which is also the default
 * when nothing is saved, so the picture counts as unlocked once every piece reads false. Readers
 * rebuild states from prefs on each call, so SetJigsawState changes show up at once.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName="JigsawPictureData", menuName="Mountain/Jigsaw Picture Data", order = 1200)]
public class JigsawPictureData : ScriptableObject
{
    public int mountainId;
    public Sprite picture;
    public int jigsawCount;

    string JigsawStateKey => $"JigsawState_M{mountainId}_P";
    public bool PictureUnlocked
    {
        get
        {
            // With jigsawCount 0 no entry is true, so it reports unlocked.
            bool[] jigsawsStates = GetJigsawsState();

            foreach (bool state in jigsawsStates)
            {
                if (state == true)
                    return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Builds an in-memory instance named JigsawPicture for the mountain; jigsawCount starts at 0.
    /// </summary>
    public static JigsawPictureData Create(int mountainId, Object parentObject)
    {
        JigsawPictureData jigsawPictureData = ScriptableObject.CreateInstance<JigsawPictureData>();
        jigsawPictureData.mountainId = mountainId;
        jigsawPictureData.name = "JigsawPicture";
        return jigsawPictureData;
    }

    public bool[] GetJigsawsState()
    {
        bool[] jigsawsStates = new bool[jigsawCount];

        for (int i = 0; i < jigsawsStates.Length; i++)
        {
            jigsawsStates[i] = ExtendedPlayerPrefs.GetBool(JigsawStateKey + i, true);
        }

        return jigsawsStates;
    }

    public bool GetJigsawState(int jigsawIndex)
    {
        return ExtendedPlayerPrefs.GetBool(JigsawStateKey + jigsawIndex, true);
    }

    public void SetJigsawsState(bool[] jigsawsStates)
    {
        // Only the first jigsawCount entries are saved; a shorter array logs an error and saves
        // nothing.
        if(jigsawsStates.Length < jigsawCount)
        {
            Debug.LogError("Array length cannot be sorter then jigsaw count");
            return;
        }

        for (int i = 0; i < jigsawCount; i++)
        {
            ExtendedPlayerPrefs.SetBool(JigsawStateKey + i, jigsawsStates[i]);
        }
    }

    public void SetJigsawState(int jigsawIndex, bool state)
    {
        ExtendedPlayerPrefs.SetBool(JigsawStateKey + jigsawIndex, state);
    }

    /// <summary>
    /// Indices of pieces still true, ascending; e.g. [false, true, true] gives [1, 2].
    /// </summary>
    public List<int> GetLockedJigsaws()
    {
        bool[] jigsawsStates = GetJigsawsState();

        List<int> indices = new List<int>();

        for (int i = 0; i < jigsawsStates.Length; i++)
        {
            if (jigsawsStates[i] == true)
                indices.Add(i);
        }

        return indices;
    }

    [ContextMenu("Reset All Jigsaws State")]
    public void ResetAllJigsaws()
    {
        for (int i = 0; i < jigsawCount; i++)
        {
            SetJigsawState(i, true);
        }
    }
}
