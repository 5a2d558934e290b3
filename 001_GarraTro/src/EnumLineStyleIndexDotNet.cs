/*
 * Eight line styles on even codes from 1952 to 1966, so odd values in that range name no member.
 */
namespace GarraTro
{
    public enum EnumLineStyleIndexDotNet
    {
        Phantom = 1966,
        Hidden = 1964,
        Dot = 1962,
        Dashed = 1960,
        Dashdot = 1958,
        Center = 1956,
        Border = 1954,
        Cont = 1952,
    }
}
