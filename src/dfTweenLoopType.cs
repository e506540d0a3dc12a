using UnityEngine;

/// <summary>
/// Once is 0, the default.
/// </summary>
public enum dfTweenLoopType
{

	Once,
          

               /// <summary>
	/// Each iteration will take the same amount of time
	/// </summary>
	Loop,

	/// <summary>
	/// Reverses the direction of the animation for each iteration
	/// </summary>
	PingPong

}
