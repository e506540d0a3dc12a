/*
 * Anchor flags combine by OR; All equals Top, Bottom, Left and Right together.
 */
using UnityEngine;
using System;

[Flags]
public enum dfAnchorStyle
{
	None = 0,
	Top = 1,
	Bottom = 2,
	Left = 4,
	Right = 8,
	All = Top | Bottom | Left | Right,

	CenterHorizontal = 64,

	CenterVertical = 128,

	Proportional = 256
}
