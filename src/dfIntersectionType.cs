/*
 * Result of an intersection test: none, fully inside, or partly intersecting.
 */
using UnityEngine;

public enum dfIntersectionType
{
	None,
	Inside,
	Intersecting
}
