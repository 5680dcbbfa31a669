/*
 * Combinable membership flags, one bit each, so a status can hold several at once.
 */
using System;

[Flags]
public enum MemberStatus
{
	Guest = 0x1,
	Member = 0x2,
	VIP = 0x4,
	Admin = 0x8,
	Bot = 0x10,
	CreditEarnerOfTheMonth = 0x20,
	CreditEarnerOfTheYear = 0x40
}
