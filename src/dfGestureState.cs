/// <summary>
/// States a gesture can report, from none through possible and active to its final outcomes.
/// </summary>
public enum dfGestureState
{
	None,
	Possible,
	Began,
	Changed,
	Ended,
	Cancelled,
	Failed
}
