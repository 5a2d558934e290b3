/*
 * Nine text alignments on even codes 2102 to 2118, rising bottom row to top row and left to right
 * within each row.
 */
namespace GarraTro
{
    public enum EnumTextAlignmentTypeDotNet
    {
        TopRight = 2118,
        TopMiddle = 2116,
        TopLeft = 2114,
        MiddleRight = 2112,
        MiddleMiddle = 2110,
        MiddleLeft = 2108,
        BottomRight = 2106,
        BottomMiddle = 2104,
        BottomLeft = 2102,
    }
}
