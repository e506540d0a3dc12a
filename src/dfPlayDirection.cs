/// <summary>
/// Playback direction for animations: forward or reverse.
/// </summary>
public enum dfPlayDirection
{
	Forward, Reverse
}
