/*
 * How the player can get another life when none are left.
 */
public enum AddLiveOption
{
    Ad,
    Coins,
    NoneOfAbove
}
