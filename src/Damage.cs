/*
 * Carries one hit's damage amount, its source object and raycast hit.
 */
using UnityEngine;

public struct Damage
{
	public GameObject damageFrom;
	public RaycastHit hit;
	public float damage;
}
