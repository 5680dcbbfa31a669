/*
 * Names four seasons as a serializable enum, numbered in yearly order from spring.
 */
using System;

[Serializable]
public enum seasonsTime {
	Spring = 0,
	Summer = 1,
	Auttumn = 2,
	Winter = 3,
}
