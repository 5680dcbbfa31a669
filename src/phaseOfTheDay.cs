/*
 * Names four day phases as a serializable enum, numbered from sunrise to night.
 */
using System;

[Serializable]
public enum phaseOfTheDay {
	Sunrise = 0,
	Day = 1,
	Sunset = 2,
	Night = 3,
}
