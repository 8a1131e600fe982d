/*
 * Three lens flare styles, implicitly numbered: Ghosting 0, Anamorphic 1, Combined 2.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum LensflareStyle34
	{
		Ghosting,
		Anamorphic,
		Combined
	}
}
