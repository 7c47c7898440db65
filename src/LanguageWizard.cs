/*
 * Central static store for the player's display language and for the text and fonts that depend on
 * it. The chosen language is kept in PlayerPrefs and falls back to the device language, and every
 * lookup reads it afresh. GetGameText picks a column of a Game row, the path methods pick a
 * Resources folder for the TextMesh Pro font and its material pack, and GetLanguageID maps the
 * language to a small integer. MainFont, CurrentFont and MaterialPack load their assets on first
 * use and cache them in static fields. SetLanguage is the call that switches language: it saves
 * the choice, drops or unloads the cached font and pack, reloads the pack and raises
 * LanguageChanged for listeners.
 */
using UnityEngine;
using TMPro;
using Google2u;

public static class LanguageWizard 
{
    #region SYSTEM LANGUAGE
    /// <summary>
    /// Within this class it is read only by IsSystemLanguageSupported, which compares it against
    /// the device language rather than the saved choice.
    /// </summary>
    public static SystemLanguage[] supportedLanguages = new SystemLanguage[]{ SystemLanguage.English, SystemLanguage.Spanish, SystemLanguage.Japanese, SystemLanguage.Korean, SystemLanguage.French, SystemLanguage.German, SystemLanguage.Italian, SystemLanguage.Russian, SystemLanguage.Portuguese, SystemLanguage.Thai}; 
    /// <summary>
    /// Faroese is grouped with the Chinese languages here, as it is in the font, pack and text
    /// lookups below.
    /// </summary>
    public static SystemLanguage[] nonSpaces = new SystemLanguage[]{ SystemLanguage.Chinese, SystemLanguage.Japanese, SystemLanguage.ChineseSimplified, SystemLanguage.ChineseTraditional, SystemLanguage.Faroese };
    #endregion
    #region CENTRILIZED
    /// <summary>
    /// Returned by the string overload of GetGameText when no row matches the id, so a missing key
    /// shows up on screen as this text.
    /// </summary>
    private const string NOT_LOCALIZED = "??? KEY NOT LOCALIZAED";
    public delegate void LanguageEvent();
    /// <summary>
    /// Raised by SetLanguage once the new material pack is loaded, and by every set of
    /// CurrentMaterialIndex, so listeners run after the state has already changed.
    /// </summary>
    public static event LanguageEvent LanguageChanged;

    private static ushort _CurrentMaterialIndex;
    /// <summary>
    /// MaterialPack reloads it whenever it is null, so setting it to null forces a reload for the
    /// language current at the next access.
    /// </summary>
    public static FontMaterialPack _MaterialPack;

    public static ushort CurrentMaterialIndex
    {
        get => _CurrentMaterialIndex;
        set
        {
            // Each assignment raises LanguageChanged, even when the value is unchanged, so setting
            // the index triggers the same refresh as a language switch.
            _CurrentMaterialIndex = value;
            LanguageChanged?.Invoke();
        }
    }
    public static FontMaterialPack MaterialPack
    {
        get
        {
            // Loaded on first access for whatever language is current at that moment; a later
            // language change reaches this field only through SetLanguage, which replaces it.
            if(_MaterialPack == null)
            {
                _MaterialPack = Resources.Load<FontMaterialPack>(GetResourcesFontPackPath());
            }
            return _MaterialPack;
        }
    }
    #endregion
    #region LANGUAGE FONTS
    public static TMP_FontAsset _MainFont;
    public static TMP_FontAsset _CurrentFont;

    public static TMP_FontAsset MainFont
    {
        get
        {
            if(_MainFont == null)
            {
                // This is the same path that GetResourcesFontPath returns by default, so for
                // languages without a dedicated font, MainFont and CurrentFont load the same asset
                // path.
                _MainFont = Resources.Load<TMP_FontAsset>("TmProFonts/MainFont/Relay-Bold SDF");
            }
            return _MainFont;
        }
    }
    public static TMP_FontAsset CurrentFont
    {
        get
        {
            // SetLanguage clears this field, so the next access loads the font for the newly saved
            // language.
            if (_CurrentFont == null)
            {
                _CurrentFont = Resources.Load<TMP_FontAsset>(GetResourcesFontPath());
            }
            return _CurrentFont;
        }
    }
    /// <summary>
    /// Maps the current language to a material pack folder. Chinese, ChineseSimplified,
    /// ChineseTraditional and Faroese share one folder, and any language not listed here, such as
    /// Spanish or German, falls back to the main-font pack.
    /// </summary>
    public static string GetResourcesFontPackPath()
    {
        switch (currentLanguage)
        {
            case SystemLanguage.Japanese:
                return "TmProFonts/Japan/MaterialPack";
            case SystemLanguage.Thai:
                return "TmProFonts/Thai/MaterialPack";
            case SystemLanguage.Korean:
                return "TmProFonts/Korean/MaterialPack";
            case SystemLanguage.Chinese:
                return "TmProFonts/Chinesse/MaterialPack";
            case SystemLanguage.ChineseSimplified:
                return "TmProFonts/Chinesse/MaterialPack";
            case SystemLanguage.ChineseTraditional:
                return "TmProFonts/Chinesse/MaterialPack";
            case SystemLanguage.Faroese:
                return "TmProFonts/Chinesse/MaterialPack";
            case SystemLanguage.Russian:
                return "TmProFonts/Russian/MaterialPack";
            default:
                return "TmProFonts/MainFont/MaterialPack";
        }
    }
    /// <summary>
    /// Each case uses the same folder as the matching case in GetResourcesFontPackPath, so a font
    /// and its material pack always come from one folder.
    /// </summary>
    public static string GetResourcesFontPath()
    {
        switch (currentLanguage)
        {
            case SystemLanguage.Japanese:
                return "TmProFonts/Japan/Boku2-Bold SDF";
            case SystemLanguage.Thai:
                return "TmProFonts/Thai/TH-Kodchasal-Regular SDF";
            case SystemLanguage.Korean:
                return "TmProFonts/Korean/Typo_DodamM SDF";
            case SystemLanguage.Chinese:
                return "TmProFonts/Chinesse/DroidSansFallback SDF";
            case SystemLanguage.ChineseSimplified:
                return "TmProFonts/Chinesse/DroidSansFallback SDF";
            case SystemLanguage.ChineseTraditional:
                return "TmProFonts/Chinesse/DroidSansFallback SDF";
            case SystemLanguage.Faroese:
                return "TmProFonts/Chinesse/DroidSansFallback SDF";
            case SystemLanguage.Russian:
                return "TmProFonts/Russian/Bitter-Bold SDF";
            default:
                return "TmProFonts/MainFont/Relay-Bold SDF";
        }
    }
    #endregion
    
    /* Saves the preffered language of the users, and returns it back */
    public static SystemLanguage currentLanguage
    {
        get
        {
            // A saved value wins over the device language. The stored int is cast straight back to
            // SystemLanguage, so it depends on the enum's numeric values staying the same between
            // runs.
            if(PlayerPrefs.HasKey("SAVED_LANGUAGE"))
            {
                return (SystemLanguage)PlayerPrefs.GetInt("SAVED_LANGUAGE");
            }
            return Application.systemLanguage;
        }
        set
        {
            // Writing here only stores the choice. It does not reload fonts or raise
            // LanguageChanged; SetLanguage adds those steps.
            PlayerPrefs.SetInt("SAVED_LANGUAGE", (int)value);
        }
    }

    /// <summary>
    /// Reads the column of the Game row that matches the current language. Chinese and
    /// ChineseSimplified share _CN_Simplified, Faroese reads _CN_HongKong, Catalan reads _MY, and
    /// any unlisted language reads _EN. Unlike the string overload, the row is used without a null
    /// check.
    /// </summary>
    public static string GetGameText(Game.rowIds id) //Game
    {
        switch (currentLanguage)
        {
            case SystemLanguage.English:
                return Game.Instance.GetRow(id)._EN;
            case SystemLanguage.Spanish:
                return Game.Instance.GetRow(id)._SP;
            case SystemLanguage.French:
                return Game.Instance.GetRow(id)._FR;
            case SystemLanguage.Portuguese:
                return Game.Instance.GetRow(id)._pt_BR;
            case SystemLanguage.Russian:
                return Game.Instance.GetRow(id)._RU;
            case SystemLanguage.German:
                return Game.Instance.GetRow(id)._GER;
            case SystemLanguage.Chinese:
                return Game.Instance.GetRow(id)._CN_Simplified;
            case SystemLanguage.ChineseSimplified:
                return Game.Instance.GetRow(id)._CN_Simplified;
            case SystemLanguage.ChineseTraditional:
                return Game.Instance.GetRow(id)._CN_Taiwan;
            case SystemLanguage.Japanese:
                return Game.Instance.GetRow(id)._JPN;
            case SystemLanguage.Italian:
                return Game.Instance.GetRow(id)._ITA;
            case SystemLanguage.Korean:
                return Game.Instance.GetRow(id)._KOR;
            case SystemLanguage.Thai:
                return Game.Instance.GetRow(id)._THAI;
            case SystemLanguage.Catalan:
                return Game.Instance.GetRow(id)._MY;
            case SystemLanguage.Faroese:
                return Game.Instance.GetRow(id)._CN_HongKong;
            default:
                return Game.Instance.GetRow(id)._EN;
        }
    }

    /// <summary>
    /// Returns the English column regardless of the saved or device language.
    /// </summary>
    public static string GetEnglishGameText(Game.rowIds id) //Game
    {
        return Game.Instance.GetRow(id)._EN;
    }

    // string
    public static string GetGameText(string id)
    {
        // Uses the same column mapping as the rowIds overload, but looks the row up by string id,
        // and each branch checks the row for null first. For example, with Spanish saved, an
        // unknown id returns NOT_LOCALIZED and a known id returns its _SP text.
        switch (currentLanguage)
        {
            case SystemLanguage.English:
                if(Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._EN;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Spanish:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._SP;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.French:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._FR;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Portuguese:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._pt_BR;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Russian:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._RU;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Chinese:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._CN_Simplified;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.ChineseSimplified:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._CN_Simplified;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.ChineseTraditional:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._CN_Taiwan;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Japanese:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._JPN;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Italian:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._ITA;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Korean:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._KOR;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.German:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._GER;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Thai:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._THAI;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Catalan:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._MY;
                }
                return NOT_LOCALIZED;
            case SystemLanguage.Faroese:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._CN_HongKong;
                }
                return NOT_LOCALIZED;
            default:
                if (Game.Instance.GetRow(id) != null)
                {
                    return Game.Instance.GetRow(id)._EN;
                }
                return NOT_LOCALIZED;
        }
    }
    public static string GetRandomMementoMessage()
    {
        // The int overload of Random.Range excludes the upper bound, so v is 0, 1 or 2, and each
        // of the three rows is picked with equal chance.
        int v = Random.Range(0, 3);

        switch (v)
        {
            case 0:
                return GetGameText(Game.rowIds.Share_Memento_1);
            case 1:
                return GetGameText(Game.rowIds.Share_Memento_2);
            case 2:
                return GetGameText(Game.rowIds.Share_Memento_3);
        }
        return GetGameText(Game.rowIds.Share_Memento_1);
    }
    public static string GetRandomFinalMementoMessage()
    {
        // Same three-way pick as GetRandomMementoMessage, applied to the finished-memento rows.
        int v = Random.Range(0, 3);

        switch (v)
        {
            case 0:
                return GetGameText(Game.rowIds.Memento_Finished_1);
            case 1:
                return GetGameText(Game.rowIds.Memento_Finished_2);
            case 2:
                return GetGameText(Game.rowIds.Memento_Finished_3);
        }
        return GetGameText(Game.rowIds.Memento_Finished_1);
    }
    public static string GetShareHash()
    {
        // Builds a fixed share suffix that ends in the Android tag on Android and in the iOS tag
        // on every other platform, the editor included.
        return " #Chichens @ChickStudio www.chickstudio.example/game/chichens/install " + (Application.platform == RuntimePlatform.Android ? "#Android" : "#iOS");
    }
    #region SET LANGUAGE

    public static void SetLanguage(SystemLanguage LanguageID)
    {
        // Saved first so that the path methods below already resolve to the new language.
        currentLanguage = LanguageID;

        //Unload Assets
        if (_CurrentFont == null)
        {
            // If the font was never loaded, reading CurrentFont here loads it for the new
            // language, so the name check below has an asset to inspect.
            Debug.Log(CurrentFont.name);
        }
        // The main font is only dropped from the cache and not unloaded, since the same path is
        // also loaded into _MainFont. Any other font, and the current pack, are unloaded from
        // memory.
        if(_CurrentFont.name == "Relay-Bold SDF")
        {
            _CurrentFont = null;
        }
        else
        {
            Resources.UnloadAsset(_CurrentFont);
            _CurrentFont = null;
            if (_MaterialPack != null)
            {
                Resources.UnloadAsset(_MaterialPack);
            }
        }
        // The pack is reloaded right away, while CurrentFont reloads lazily on its next access.
        _MaterialPack = Resources.Load<FontMaterialPack>(GetResourcesFontPackPath());

        // Fired last, once both caches reflect the new language.
        LanguageChanged?.Invoke();
    }
    #endregion
    #region LANGUAGE ID
    /// <summary>
    /// Chinese and ChineseSimplified both map to 5, and any language not listed returns 0, the same
    /// value as English, so the ID alone cannot tell English apart from an unsupported language.
    /// </summary>
    public static int GetLanguageID(SystemLanguage language)
    {
        switch (language)
        {
            case SystemLanguage.English:
                return 0;
            case SystemLanguage.Spanish:
                return 1;
            case SystemLanguage.French:
                return 2;
            case SystemLanguage.Portuguese:
                return 3;
            case SystemLanguage.Russian:
                return 4;
            case SystemLanguage.Chinese:
                return 5;
            case SystemLanguage.ChineseSimplified:
                return 5;
            case SystemLanguage.ChineseTraditional:
                return 6;
            case SystemLanguage.Faroese:
                return 7;
            case SystemLanguage.Japanese:
                return 8;
            case SystemLanguage.German:
                return 9;
            case SystemLanguage.Italian:
                return 10;
            case SystemLanguage.Korean:
                return 11;
            case SystemLanguage.Thai:
                return 12;
            case SystemLanguage.Catalan:
                return 13;
        }
        return 0;
    }

    public static int GetCurrentLanguageID()
    {
        // Resolves through currentLanguage, so the saved choice is used if there is one and the
        // device language otherwise.
        return GetLanguageID(currentLanguage);
    }
    #endregion

    /// <summary>
    /// Checks the device language, not the saved choice, with a linear scan of supportedLanguages.
    /// For example, a device set to Thai returns true and a device set to Chinese returns false.
    /// </summary>
    public static bool IsSystemLanguageSupported()
    {
        for (int i = 0; i < supportedLanguages.Length; i++)
        {
            if (Application.systemLanguage == supportedLanguages[i])
                return true;
        }
        return false;
    }
}
