/*
 * The role of a platform that level code places or finds by type (one platform of each per
 * mountain). NotGeneric is the default of new platforms. Values are stored in level data as ints.
 */
public enum GenericLevelPlatformType
{
    NotGeneric,
    Empty,
    Edge,
    Apple,
    Coin,
    Box,
    CoinBox,
    PiggyBank,
    Tombstone
}
