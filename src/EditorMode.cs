/*
 * Editor modes as powers of two so they combine as bits; NAN is zero.
 */
using System;

public enum EditorMode
{
	NAN = 0x0,
	Object = 0x1,
	Texture = 0x2,
	Light = 0x4,
	Audio = 0x8,
	Behavior = 0x10,
	Advanced = 0x20
}
