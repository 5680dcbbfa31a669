/*
 * Axes a control may move along; Both is Horizontal and Vertical combined.
 */
using System;

namespace CnControls
{
	[Flags]
	public enum ControlMovementDirection
	{
		Horizontal = 0x1,
		Vertical = 0x2,
		Both = 0x3
	}
}
