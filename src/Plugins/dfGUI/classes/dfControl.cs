/*
 * Defines combinable anchor flags; All is the four edge bits together, None is zero.
 */
using System;

using UnityEngine;

#region Anchors and layout values

[Flags]
public enum dfAnchorStyle
{
	Top = 0x001,
	Bottom = 0x002,
	Left = 0x004,
	Right = 0x008,
	All = 0x00f,
	CenterHorizontal = 0x040,
	CenterVertical = 0x080,
	Proportional = 0x100,
	None = 0
} // enum dfAnchorStyle

#endregion
