/*
 * Holds the list of every CharacterData asset and exposes it statically, loading itself from
 * Resources on first use. The selector code reads characters only through CharactersData.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "CharactersDataAdministrator", menuName = "Character/Data Administrator", order = 3000)]
public class CharactersDataAdministrator : ScriptableObject
{
    // Variables
    static CharactersDataAdministrator instance;

    public List<CharacterData> charactersData = new List<CharacterData>();

    // Properties
    static CharactersDataAdministrator Instance
    {
        get
        {
            if (instance == null)
            {
                // Loaded once and cached; if the asset is missing, the error is logged on every
                // access and reading charactersData from the null instance throws.
                instance = Resources.Load<CharactersDataAdministrator>("CharactersData/CharactersData");
            }
            if (instance == null)
            {
                Debug.LogError("Characters Data Administrator din't found in Assets/Resources/CharactersData/");
            }
            return instance;
        }
    }
    public static List<CharacterData> CharactersData => Instance.charactersData;

    /// <summary>
    /// True only if some character is not default-unlocked, is still locked, and is not flagged
    /// unlockeableFromMountain.
    /// </summary>
    public static bool HasUnlockeableCharacters
    {
        get
        {
            foreach (var data in CharactersData)
            {
                if (!data.defaultUnlocked)
                {
                    if (data.Lock && !data.unlockeableFromMountain)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    // Methods
    public void AddData()
    {

    }

    public void RemoveData(int dataIndex)
    {
        // Destroys the asset itself before removing its slot, so every entry after dataIndex
        // shifts down by one.
        Object.DestroyImmediate(charactersData[dataIndex], true);
        charactersData.RemoveAt(dataIndex);
    }
}
