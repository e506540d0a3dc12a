/// <summary>
/// None is 0, the default, so text is unscaled unless changed.
/// </summary>
public enum dfTextScaleMode
{
	/// <summary>
	/// Renders text as-is without any scaling
	/// </summary>
	None,

	ControlSize,

	ScreenResolution
}
