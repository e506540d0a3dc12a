/*
 * Vertical alignment for markup elements; Baseline, not None, is the zero default.
 */
using UnityEngine;

public enum dfMarkupVerticalAlign
{
	Baseline,
	Top,
	Middle,
	Bottom,
	None
}
