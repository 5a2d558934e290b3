/*
 * Declares enums whose members carry fixed integer values, so that integers returned by native
 * calls can be cast straight to a member, as the UI control wrappers do for entity, button and
 * mask types. Declaration order does not follow value order, and many enums skip values, so a
 * member's position or arithmetic on members does not give a valid member. A cast from an integer
 * that no member lists still succeeds in C# and yields an unnamed value, so a switch over these
 * types needs a default branch.
 */
using System;

namespace GarraTro
{

    /// <summary>
    /// The three members are consecutive, 2506 through 2508, but are listed from highest to lowest.
    /// </summary>
    public enum Enum2dViewGeoGenDotNet
    {
        Canonical = 2508, 
        Polygonized = 2507, 
        PolyPoints = 2506, 
    }

    public enum Enum2dViewProjectionDotNet
    {
        ISOProject = 2502, 
        DINProject = 2501, 
    }

    public enum Enum2dViewStdTypeDotNet
    {
        DimView = 2498, 
        IsoView = 2497, 
        RightView = 2496, 
        LeftView = 2495, 
        BottomView = 2494, 
        TopView = 2493, 
        BackView = 2492, 
        FrontView = 2491, 
    }

    /// <summary>
    /// Allowance0 is 1, not 0, so each member's suffix is one less than its value: Allowance2 is
    /// cast from 3.
    /// </summary>
    public enum EnumAllowanceTypeDotNet
    {
        Allowance2 = 3, 
        Allowance1 = 2, 
        Allowance0 = 1, 
    }

    public enum EnumAttributeCreationTypeDotNet
    {
        FromExternal = 4, 
        Explicitely = 3, 
        FromObject = 2, 
        Internally = 1, 
    }

    public enum EnumAttributeValueTypeDotNet
    {
        Number = 2, 
        String = 1, 
    }

    /// <summary>
    /// Substract is listed third but has the highest value; in value order the members run AMinB,
    /// BMinA, Unite, Substract, from 0x97f to 0x982.
    /// </summary>
    public enum EnumBooleanOpDotNet
    {
        BMinA = 0x980, 
        AMinB = 0x97f, 
        Substract = 0x982, 
        Unite = 0x981, 
    }

    /// <summary>
    /// UiControlType on the UI control wrapper casts its native result to this type; the UI button,
    /// text and bitmap members are 0x1b, 0x1c and 0x1d. Values jump from 0x27 to 50 (0x32), so the
    /// integers 40 through 49 match no member.
    /// </summary>
    public enum EnumCaltanorEntityTypesDotNet
    {
        CaltanorCommandDef0EnumType = 0x44, 
        CmitypeShaderProg = 0x43, 
        CmitypeShaderSource = 0x42, 
        CmitypeShaderParam = 0x41, 
        CmitypeModel = 0x40, 
        CmitypeEntity = 0x3f, 
        CmitypeAction = 0x3e, 
        CmitypeCharstring = 0x3d, 
        CmitypeDeleted = 0x3c, 
        CmitypeReduced = 0x3b, 
        CmitypeProps = 0x3a, 
        CmitypeElem = 0x39, 
        CmitypeReal = 0x38, 
        CmitypeSymbol = 0x37, 
        CmitypeChainMarker = 0x36, 
        CmitypeEntmod = 0x35, 
        CmitypeElGroup = 0x34, 
        CmitypeInternal = 0x33, 
        CmitypeNone = 50, 
        CmitypeStruct = 0x27, 
        CmitypeMatrix = 0x26, 
        CmitypeDialog = 0x25, 
        CmitypeVariable = 0x24, 
        CmitypeAttribute = 0x23, 
        CmitypeColdef = 0x22, 
        CmitypeTableRow = 0x21, 
        CmitypeCursor = 0x20, 
        CmitypeTable = 0x1f, 
        CmitypeLayer = 30, 
        CmitypeUiBitmap = 0x1d, 
        CmitypeUiText = 0x1c, 
        CmitypeUiButton = 0x1b, 
        CmitypeMeshElement = 0x1a, 
        CmitypeMeshVertex = 0x19, 
        CmitypeMeshFacet = 0x18, 
        CmitypeMesh = 0x17, 
        CmitypePolygon = 0x16, 
        CmitypeCurve = 0x15, 
        Cmitype2DView = 20, 
        CmitypeGrep = 0x13, 
        CmitypeComponent = 0x12, 
        CmitypeUSymbol = 0x11, 
        CmitypeFposTol = 0x10, 
        CmitypeFposBas = 15, 
        CmitypeRawSym = 14, 
        CmitypeLabel = 13, 
        CmitypeArrow = 12, 
        CmitypeUserObject = 11, 
        CmitypeUcs = 10, 
        CmitypeSolidVertex = 9, 
        CmitypeSolidFace = 8, 
        CmitypeSolidEdge = 7, 
        CmitypeSolid = 6, 
        CmitypeHatch = 5, 
        CmitypeDimension = 4, 
        CmitypeText = 3, 
        CmitypeArc = 2, 
        CmitypeLine = 1, 
        CmitypePoint = 0, 
    };

    /// <summary>
    /// No member is 0, so default(EnumCaltanorVisualTypesDotNet) and an unset field of this type
    /// hold an unnamed value rather than Unknown.
    /// </summary>
    public enum EnumCaltanorVisualTypesDotNet
    {
        Geometry = 2, 
        Unknown = 1, 
        UIControl = 3, 
    }

    /// <summary>
    /// Blue through White are spaced two apart, from 0x746 to 0x752, while Black, Gray and Free run
    /// one apart, from 0x753 to 0x755.
    /// </summary>
    public enum EnumColorIndexDotNet
    {
        Red = 0x74c, 
        Green = 0x748, 
        Blue = 0x746, 
        Free = 0x755, 
        Gray = 0x754, 
        Black = 0x753, 
        White = 0x752, 
        Yellow = 0x750, 
        Magenta = 0x74e, 
        Cyan = 0x74a, 
    }



    public enum EnumCombineTypeDotNet
    {
        CombineWithColor = 0x6a6, 
        NoCombine = 0x6a8, 
    }

    public enum EnumCoordPositionDotNet
    {
        PosLowerZ = 0x70f, 
        PosLowerY = 0x70d, 
        PosLowerX = 0x70b, 
        PosGreaterZ = 0x70e, 
        PosGreaterY = 0x70c, 
        PosGreaterX = 0x70a, 
    }

    public enum EnumCrosshatchTypeDotNet
    {
        Crossed = 0x7fc, 
        Single = 0x7fa, 
    }

    /// <summary>
    /// Linear is 0, so a default-initialized value of this type reads as Linear.
    /// </summary>
    public enum EnumDimAttributeTypeDotNet
    {
        Radial = 3, 
        Angular = 2, 
        Diameter = 1, 
        Linear = 0, 
    }

    public enum EnumDimHorPositionTypeDotNet
    {
        Manu = 0x88a, 
        AutoSecond = 0x888, 
        AutoFirst = 0x886, 
    }

    /// <summary>
    /// None is listed third but has the lowest value, 0x890; First, Second and Both follow in steps
    /// of two.
    /// </summary>
    public enum EnumDimLeaderTypeDotNet
    {
        Both = 0x896, 
        Second = 0x894, 
        None = 0x890, 
        First = 0x892, 
    }

    public enum EnumDimTolTypeDotNet
    {
        Bracket = 0x8a4, 
        TwoLines = 0x8a2, 
        LowerTol = 0x8a0, 
        UpperTol = 0x89e, 
        PlusMinus = 0x89c, 
        None = 0x89a, 
    }

    public enum EnumDimVerPositionTypeDotNet
    {
        Between = 0x7d4, 
        Above = 0x7d2, 
    }

    public enum EnumEntPositionDotNet
    {
        PosEnd = 0x72a, 
        PosStart = 0x728, 
    }

    public enum EnumEntPositionLRDotNet
    {
        PosRight = 0x720, 
        PosLeft = 0x71e, 
    }
}
