/*
 * Lifecycle states of a drag-and-drop operation, from idle through its possible outcomes.
 */
using UnityEngine;


	public enum dfDragDropState
	{
		None,
		Dragging,
		Dropped,
		Denied,
		Cancelled,
		CancelledNoTarget
	}
