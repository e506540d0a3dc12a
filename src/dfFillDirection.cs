/// <summary>
/// Direction along which a fill progresses: horizontal or vertical.
/// </summary>
public enum dfFillDirection
{
	Horizontal,
	Vertical
}
