/*
 * Lists the states a drag-and-drop operation can be in, from idle to dropped, denied or cancelled.
 */
using UnityEngine;

public enum dfDragDropState
{

	None = 0,

	Dragging= 1,

	Dropped = 2,

	Denied = 3,

	Cancelled = 4,

	CancelledNoTarget = 5

} // enum dfDragDropState
