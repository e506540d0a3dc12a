/*
 * Callback for tween animation events that receives the tween raising them.
 */
using UnityEngine;


	[dfEventCategory( "Animation Events" )]
	public delegate void TweenNotification(dfTweenPlayableBase sender);
