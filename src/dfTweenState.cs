using UnityEngine;

/// <summary>
/// The numeric order Stopped 0, Paused 1, Playing 2, Started 3 differs from the declared order.
/// Compare by name, not by value order.
/// </summary>
public enum dfTweenState
{
	/// <summary>
	/// The player is not active
	/// </summary>
	Stopped = 0,

	/// <summary>
	/// The starting delay has expired and the player is now active
	/// </summary>
	Started = 3,

	/// <summary>
	/// The player is running
	/// </summary>
	Playing = 2,

	/// <summary>
	/// Tweening has been paused
	/// </summary>
	Paused = 1
}
