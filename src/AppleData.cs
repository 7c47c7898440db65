/*
 * AppleData is one apple of a level (appleId is 1-based); whether it has ever been taken is kept in
 * preferences like the rest of the level progress. TemporalAppleData is one apple's state in the
 * current run.
 */
using System;

[Serializable]
public class AppleData
{
    public int mountainId;
    public int levelId;
    public int appleId;

    string TakeKey { get { return string.Format("AppleTake_M{0}_L{1}_A{2}", mountainId, levelId, appleId); } }

    public bool Take
    {
        get { return ExtendedPlayerPrefs.GetBool(TakeKey); }
        set { ExtendedPlayerPrefs.SetBool(TakeKey, value); }
    }

    public AppleData(int mountainId, int levelId, int appleId)
    {
        this.mountainId = mountainId;
        this.levelId = levelId;
        this.appleId = appleId;
    }
}

[Serializable]
public class TemporalAppleData
{
    public bool take;
}
