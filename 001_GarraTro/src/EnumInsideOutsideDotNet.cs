/*
 * Inside or outside choice coded 2416 and 2417, so zero matches no member.
 */
namespace GarraTro
{
    public enum EnumInsideOutsideDotNet
    {
        Outside = 2417,
        Inside = 2416,
    }
}
