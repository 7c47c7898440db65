/// <summary>
/// Music categories: None (0), MainMenu (1), and Level (2).
/// </summary>
public enum MusicType {
	None,
	MainMenu,
	Level
}
