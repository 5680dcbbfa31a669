/*
 * Names three fog modes as a serializable enum with fixed numeric values.
 */
using System;

[Serializable]
public enum modeOfTheFog {
	Linear = 0,
	Exponential = 1,
	Exp2 = 2,
}
