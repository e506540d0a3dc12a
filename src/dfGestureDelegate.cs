/*
 * Generic gesture callback, constrained so only dfGestureBase subclasses can be passed.
 */
using UnityEngine;

public delegate void dfGestureEventHandler<T>( T gesture ) where T : dfGestureBase;
