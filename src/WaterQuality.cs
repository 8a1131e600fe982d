/*
 * Water quality levels declared from high to low, but valued High 2, Medium 1, Low 0.
 */
using UnityEngine;

public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0,
}
