/*
 * Flags enum where BackgroundAndForeground equals 3, the bitwise OR of Background (1) and
 * Foreground (2).
 */
using System;

namespace UnitySampleAssets.ImageEffects
{
	[Flags]
	public enum BokehDestination
	{
		Background = 1,
		Foreground = 2,
		BackgroundAndForeground = 3
	}
}
