/// <summary>
/// Runtime level floor kinds: None (0), Spawn (1), and Final (2).
/// </summary>
public enum RuntimeLevelFloorType
{
	None,
	Spawn,
	Final
}
