/*
 * Two mask choices coded 1702 and 1704; 1703 names neither of them.
 */
namespace GarraTro
{
    public enum EnumMaskTypeDotNet
    {
        BlackMask = 1702,
        NoMask = 1704,
    }
}
