/*
 * Serializable choice of motion: WalkCycle, the zero default, or Grounded.
 */
using System;

[Serializable]
public enum MotionType
{
	WalkCycle, Grounded
}
