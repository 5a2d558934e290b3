/*
 * Mesh element forms on consecutive codes 2511 to 2513, declared highest first.
 */
namespace GarraTro
{
    public enum EnumMeshElementFormDotNet
    {
        Cubic = 2513,
        Parabolic = 2512,
        Straight = 2511,
    }
}
