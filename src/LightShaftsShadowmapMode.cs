/*
 * Two shadowmap modes for light shafts: Dynamic is zero and Static is one.
 */
using UnityEngine;

public enum LightShaftsShadowmapMode
{
	Dynamic,
	Static
}
