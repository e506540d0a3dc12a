/*
 * Mouse button flags; each button has its own bit, so several combine by OR.
 */
using UnityEngine;
using System;

[Flags]
public enum dfMouseButtons
{
	None = 0,
	Left = 0x1,
	Right = 0x2,
	Middle = 0x4
}
