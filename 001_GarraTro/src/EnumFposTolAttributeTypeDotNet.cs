/*
 * Names fourteen tolerance attribute kinds, each pinned to an explicit integer from 2451 to 2464,
 * so casts to and from int keep the same values.
 */
namespace GarraTro
{
    public enum EnumFposTolAttributeTypeDotNet
    {
        FptTotalRunout = 2464,
        FptRunout = 2463,
        FptConcentric = 2462,
        FptSymmetry = 2461,
        FptPosition = 2460,
        FptAngular = 2459,
        FptPerpend = 2458,
        FptParallel = 2457,
        FptFaceProf = 2456,
        FptLineProf = 2455,
        FptCylindric = 2454,
        FptRoundness = 2453,
        FptStraight = 2452,
        FptFlat = 2451,
    }
}
