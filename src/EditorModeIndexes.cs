/*
 * Zero-based mode positions: index n matches EditorMode value 1 << n, e.g. Light 2 and 4.
 */
using System;

public enum EditorModeIndexes
{
	Object, Texture, Light, Audio, Behavior, 
	Advanced
}
