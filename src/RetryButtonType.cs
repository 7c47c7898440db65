/// <summary>
/// Retry button kinds: Free (0), Live (1), Ad (2), Coins (3).
/// </summary>
public enum RetryButtonType
{
	Free,
	Live,
	Ad,
	Coins
}
