/*
 * Blend choice for shafts on screen: Screen is 0 and Add is 1.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum ShaftsScreenBlendMode
	{
		Screen = 0,
		Add = 1
	}
}
