/// <summary>
/// Progress display modes: Stretch or Fill.
/// </summary>
public enum dfProgressFillMode
{
	Stretch,
	Fill
}
