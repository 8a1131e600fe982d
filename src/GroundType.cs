/*
 * Two ground kinds, land and water, implicitly numbered zero and one.
 */
using UnityEngine;

public enum GroundType
{
	Land,
	Water
}
