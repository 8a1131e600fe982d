/*
 * Three sun shaft resolution levels, implicitly numbered Low 0, Normal 1, High 2.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum SunShaftsResolution
	{
		Low,
		Normal,
		High
	}
}
