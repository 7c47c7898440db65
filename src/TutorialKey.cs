/// <summary>
/// Tutorial keys skip 3: FreeLivesClaim is 4, LevelPlayed 8, None 1000.
/// </summary>
public enum TutorialKey
{
	Death,
	LiveOut,
	OutOfLives,
	FreeLivesClaim = 4,
	FreeGacha,
	LevelComplete,
	LevelTutorialComplete,
	LevelPlayed,
	None = 1000
}
