/// <summary>
/// Store screen kinds: Gacha (0), Lives (1), and IAP (2).
/// </summary>
public enum StoreScreenType
{
	Gacha,
	Lives,
	IAP
}
