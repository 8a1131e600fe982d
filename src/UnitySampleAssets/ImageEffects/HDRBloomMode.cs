/*
 * HDR bloom setting with three implicit values: Auto 0, On 1, Off 2.
 */
namespace UnitySampleAssets.ImageEffects
{
	public enum HDRBloomMode
	{
		Auto,
		On,
		Off
	}
}
