/*
 * Horizontal text alignment choices for markup, including justified text.
 */
using UnityEngine;

public enum dfMarkupTextAlign
{
	Left,
	Right,
	Center,
	Justify
}
