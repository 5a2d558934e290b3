/*
 * Six mesh granularity levels on consecutive codes 2516 through 2521.
 */
namespace GarraTro
{
    public enum EnumMeshGranularityDotNet
    {
        Configured = 2521,
        VeryFine = 2520,
        Fine = 2519,
        Moderate = 2518,
        Coarse = 2517,
        VeryCoarse = 2516,
    }
}
