/*
 * Depth-of-field quality where OnlyBackground is 1, so BackgroundAndForeground implicitly becomes
 * 2.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum Dof34QualitySetting
	{
		OnlyBackground = 1,
		BackgroundAndForeground
	}
}
