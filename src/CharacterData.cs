/*
 * Asset for one selectable character: its model, mesh and texture, and whether it starts unlocked
 * or is only unlockable from the mountain.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "CharacterData", menuName = "Character/Data", order = 3001)]
public class CharacterData : ScriptableObject
{
    public GameObject model;
    public Mesh mesh;
    public Texture2D texture;

    public bool defaultUnlocked;
    public bool unlockeableFromMountain;

    // Properties
    [SerializeField, HideInInspector] int uniqueId;
    public int UniqueId => uniqueId;
    public string LockKey => string.Format("CharacterLock_Id_{0}", UniqueId);
    /// <summary>
    /// Default-unlocked characters ignore the stored flag, so reads return false and writes are
    /// dropped; others read as locked until false is saved under LockKey.
    /// </summary>
    public bool Lock
    {
        get
        {
            if (defaultUnlocked) return false;

            return ExtendedPlayerPrefs.GetBool(LockKey, true);
        }
        set
        {
            if (defaultUnlocked) return;

            ExtendedPlayerPrefs.SetBool(LockKey, value);
        }
    }

    // Methods
    public void GenerateUniqueId()
    {

    }

    public void UpdateModel()
    {

    }
}
