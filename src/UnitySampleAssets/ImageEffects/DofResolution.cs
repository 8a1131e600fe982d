/*
 * Resolution levels with explicit values: High is 2, Medium is 3 and Low is 4.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum DofResolution
	{
		High = 2,
		Medium = 3,
		Low = 4
	}
}
