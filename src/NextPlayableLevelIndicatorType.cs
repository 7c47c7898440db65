/// <summary>
/// Two indicator styles for the next playable level: Arrow (0), Hand (1).
/// </summary>
public enum NextPlayableLevelIndicatorType
{
	Arrow,
	Hand
}
