/*
 * PlayerPrefs for bools (an int 0/1) and Vector2Ints (two ints, key_x and key_y). Unset values read
 * as the default, and Vector2Int.zero.
 */
using UnityEngine;

public static class ExtendedPlayerPrefs
{
    public static bool GetBool(string key, bool defaultValue = false)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
    }

    public static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public static Vector2Int GetVector2Int(string key)
    {
        return new Vector2Int(PlayerPrefs.GetInt(key + "_x"), PlayerPrefs.GetInt(key + "_y"));
    }

    public static void SetVector2Int(string key, Vector2Int value)
    {
        PlayerPrefs.SetInt(key + "_x", value.x);
        PlayerPrefs.SetInt(key + "_y", value.y);
    }
}
