/*
 * Two tweak modes with implicit values: Basic is 0 and Complex is 1.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum TweakMode34
	{
		Basic,
		Complex
	}
}
