/*
 * Mirrors the CSS display keywords, with hyphenated names such as list-item written in camel case.
 */
using UnityEngine;

/// <summary>
/// See http://www.w3schools.com/cssref/pr_class_display.asp
/// </summary>
public enum dfMarkupDisplayType
{
	inline,
	block,
	listItem,
	inlineBlock,
	table,
	inlineTable,
	tableRowGroup,
	tableHeaderGroup,
	tableFooterGroup,
	tableRow,
	tableColumnGroup,
	tableColumn,
	tableCell,
	tableCaption,
	none,
	inherit
}
