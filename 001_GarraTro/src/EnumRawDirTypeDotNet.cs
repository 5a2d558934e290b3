/*
 * Eight direction kinds on consecutive codes 2471 to 2478, declared from highest to lowest.
 */
namespace GarraTro
{
    public enum EnumRawDirTypeDotNet
    {
        RdNoSym = 2478,
        RdNone = 2477,
        RdRadial = 2476,
        RdCentric = 2475,
        RdNoDir = 2474,
        RdCross = 2473,
        RdPerp = 2472,
        RdPara = 2471,
    }
}
