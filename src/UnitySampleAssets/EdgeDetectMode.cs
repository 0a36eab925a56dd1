/*
 * Selects an edge detection variant, each with an explicit integer value.
 */
namespace UnitySampleAssets
{
    public enum EdgeDetectMode
    {
        TriangleDepthNormals = 0,
        RobertsCrossDepthNormals = 1,
        SobelDepth = 2,
        SobelDepthThin = 3,
    }
}
