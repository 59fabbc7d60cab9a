/*
 * Plain value type grouping an integer index, a float distance and a name.
 */
using UnityEngine;

internal struct casthit
{
	public int index;
	public float distance;
	public string name;
}
