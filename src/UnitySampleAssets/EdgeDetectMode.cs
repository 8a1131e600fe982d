/*
 * Four edge detection modes valued zero to three: two depth-normals modes and two Sobel depth
 * modes.
 */
namespace UnitySampleAssets
{
	public enum EdgeDetectMode
	{
		TriangleDepthNormals = 0,
		RobertsCrossDepthNormals = 1,
		SobelDepth = 2,
		SobelDepthThin = 3
	}
}
