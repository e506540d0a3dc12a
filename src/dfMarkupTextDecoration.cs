/*
 * Line decoration choices for markup text: none, underline, overline or strike-through.
 */
using UnityEngine;

public enum dfMarkupTextDecoration
{
	None,
	Underline,
	Overline,
	LineThrough
}
