/*
 * Two ways to blend bloom onto the screen: Screen is 0 and Add is 1.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum BloomScreenBlendMode
	{
		Screen = 0,
		Add = 1
	}
}
