/*
 * Blur levels where High follows Low implicitly as 2, and VeryHigh jumps to 4.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum DofBlurriness
	{
		Low = 1,
		High,
		VeryHigh = 4
	}
}
