/// <summary>
/// Level editor tool modes: Select (0), Edit (1), and None (2).
/// </summary>
public enum LevelEditorTool
{
	Select,
	Edit,
	None
}
