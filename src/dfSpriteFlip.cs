/*
 * Sprite flip flags; horizontal and vertical can be combined by OR.
 */
using System;
using UnityEngine;

[Flags]
public enum dfSpriteFlip
{
	None = 0,
	FlipHorizontal = 0x1,
	FlipVertical = 0x2
}
