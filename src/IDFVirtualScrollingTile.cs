/*
 * Tile contract: holds an item index, takes a backing item, returns its dfPanel.
 */
using UnityEngine;

public interface IDFVirtualScrollingTile
{
	int VirtualScrollItemIndex { get; set; }

	void OnScrollPanelItemVirtualize(object backingListItem);

	dfPanel GetDfPanel();
}
