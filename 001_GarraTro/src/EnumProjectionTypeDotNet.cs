/*
 * Six projection modes on consecutive codes 2481 through 2486.
 */
namespace GarraTro
{
    public enum EnumProjectionTypeDotNet
    {
        Wrapped = 2486,
        AutoObject = 2485,
        AutoEyePoint = 2484,
        AutoSpheric = 2483,
        Spheric = 2482,
        Linear = 2481,
    }
}
