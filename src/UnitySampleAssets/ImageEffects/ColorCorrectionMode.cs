/*
 * Color correction in one of two modes, with Simple as zero and Advanced as one.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum ColorCorrectionMode
	{
		Simple = 0,
		Advanced = 1
	}
}
