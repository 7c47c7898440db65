/// <summary>
/// Orientation of a rect group: Horizontal (0) or Vertical (1).
/// </summary>
public enum RectGroupOrientation
{
	Horizontal,
	Vertical
}
