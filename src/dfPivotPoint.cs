/*
 * Nine pivot positions, row by row from top-left to bottom-right.
 */
using UnityEngine;

public enum dfPivotPoint
{
	TopLeft,
	TopCenter,
	TopRight,
	MiddleLeft,
	MiddleCenter,
	MiddleRight,
	BottomLeft,
	BottomCenter,
	BottomRight
}
