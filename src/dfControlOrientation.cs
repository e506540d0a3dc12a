/// <summary>
/// Horizontal or vertical layout orientation for controls.
/// </summary>
public enum dfControlOrientation
{
	Horizontal,
	Vertical
}
