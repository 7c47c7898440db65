/*
 * Connects the character data to the carousel. On Start it builds the carousel from
 * CharactersDataAdministrator and jumps straight to the last character picked. After that, each
 * selection change moves the spin to the new model, remembers unlocked picks, and enables the
 * level confirm button only for unlocked characters. UpdateCharactersScroll is a context-menu
 * action that rebuilds the slot objects from the data. UnlockRandomCharacter unlocks one eligible
 * character and re-sorts the carousel.
 */
using System.Linq;
using UnityEngine;

public class CharacterSelectorManager : Singleton<CharacterSelectorManager>
{
    // Constants
    public const float CharacterZPosition = -200;

    // Linked Components
    public CharacterSelectorScroll scroll;
    public Texture2D lockedCharacterTexture;

    // Properties
    public CharacterSelectorElement CurrentCharacter { get; private set; }
    /// <summary>
    /// Stored in PlayerPrefs, where 0 means nothing has been saved yet.
    /// </summary>
    private int LastSelectedCharacterId
    {
        set => PlayerPrefs.SetInt("LastSelectedCharacterId", value);
        get => PlayerPrefs.GetInt("LastSelectedCharacterId");
    }

    public CharacterSelectorElement originalCharacterSelectorElement;

    // Methods
    public override void Awake()
    {
        base.Awake();

        scroll.onElementSelectionChange.AddListener(OnCharacterSelectionChange);
    }

    void Start()
    {
        // On a first run GetInt returns 0, so the first listed character becomes the default
        // selection.
        if (LastSelectedCharacterId == 0)
        {
            LastSelectedCharacterId = CharactersDataAdministrator.CharactersData[0].UniqueId;
        }
        scroll.Initialize(CharactersDataAdministrator.CharactersData.ToArray());
        scroll.SetCurrentElementWithoutInterpolation(LastSelectedCharacterId);

        var lastCharacter = scroll.elements.First(character => character.characterData.UniqueId == LastSelectedCharacterId);
        // Passing the same element as old and new skips StopModelRotation and only applies the
        // selection: spin, saved id and confirm button.
        OnCharacterSelectionChange(lastCharacter, lastCharacter);
    }

    [ContextMenu("Update Characters Scroll")]
    public void UpdateCharactersScroll()
    {
        Transform content = scroll.content;

        // Keeps child 0, the template slot, and destroys the rest; index 1 is read on each pass
        // because the children shift down after each destroy.
        while (content.childCount > 1)
        {
            var child = content.GetChild(1);
            DestroyImmediate(child.gameObject);
        }

        for (int i = 0; i < CharactersDataAdministrator.CharactersData.Count; i++)
        {
            CharacterData data = CharactersDataAdministrator.CharactersData[i];

            // The first entry reuses the template itself; later ones are clones under content that
            // keep their world position until UpdateUI lays them out.
            if (i == 0)
            {
                originalCharacterSelectorElement.Setup(data, lockedCharacterTexture);
            }
            else
            {
                GameObject element = Instantiate(originalCharacterSelectorElement, content, true).gameObject;
                element.name = "Element";

                CharacterSelectorElement selectorElement = element.GetComponent<CharacterSelectorElement>();
                selectorElement.Setup(data, lockedCharacterTexture);
            }
        }
        scroll.elements = content.GetComponentsInChildren<CharacterSelectorElement>().ToList();
        scroll.UpdateUI();
    }

    void OnCharacterSelectionChange(CharacterSelectorElement lastCharacter, CharacterSelectorElement currentCharacter)
    {
        if (lastCharacter != currentCharacter)
        {
            lastCharacter.StopModelRotation();
        }
        CurrentCharacter = currentCharacter;
        currentCharacter.StartModelRotation();
        // Locked characters can be browsed but are never saved as the last selection, so a restart
        // returns to the last unlocked pick.
        if (!currentCharacter.characterData.Lock)
        {
            LastSelectedCharacterId = currentCharacter.characterData.UniqueId;
        }

        if (LevelSelectorConfirmScreen.Instance != null)
        {
            LevelSelectorConfirmScreen.Instance.SetConfirmButtonActiveState(!currentCharacter.characterData.Lock);
        }
    }

    public CharacterData UnlockRandomCharacter()
    {
        // Callers must make sure a locked, non-mountain character exists; with an empty array,
        // Random.Range(0, 0) gives 0 and the index throws.
        var unlockeableCharacters = scroll.elements.Where(character => character.characterData.Lock && !character.characterData.unlockeableFromMountain).ToArray();

        CharacterSelectorElement characterToUnlock = unlockeableCharacters[Random.Range(0, unlockeableCharacters.Length)];
        characterToUnlock.characterData.Lock = false;
        characterToUnlock.UpdateLockState();

        // The new lock state changes the sort order, and re-laying the slots resets content to
        // zero, so the view is re-centred on the saved selection.
        scroll.ReorderElements();
        scroll.SetCurrentElementWithoutInterpolation(LastSelectedCharacterId);

        return characterToUnlock.characterData;
    }
}
