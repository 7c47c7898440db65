/*
 * Dates kept in PlayerPrefs as their ticks, so they read back to the tick. An unset date reads as
 * DateTime.MinValue.
 */
using System;
using UnityEngine;

public static class DatesManager
{
    public static DateTime GetDate(string key)
    {
        long ticks;
        return long.TryParse(PlayerPrefs.GetString(key), out ticks) ? new DateTime(ticks) : DateTime.MinValue;
    }

    public static void UpdateDate(string key, DateTime date)
    {
        PlayerPrefs.SetString(key, date.Ticks.ToString());
    }
}
