/*
 * Chooses simple or advanced color correction, using explicit integer values.
 */
namespace UnitySampleAssets.ImageEffects
{
    public enum ColorCorrectionMode
    {
        Simple = 0,
        Advanced = 1,
    }
}
