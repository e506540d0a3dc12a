/*
 * Token kinds for markup text; Invalid is zero, so it is the default value.
 */
using UnityEngine;

public enum dfMarkupTokenType
{
	Invalid,
	Text,
	Whitespace,
	Newline,
	StartTag,
	EndTag
}
