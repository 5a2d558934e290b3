// The engine's records, with the fields that the wrappers read by name, at the offsets that
// stubs/CALTANORInterface/records.h shares (generated together from one list).
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 20)]
public unsafe partial struct CALTANOR_COLOR_INFO_REC
{
	/// <summary>
	/// The record is 20 bytes: the int index at 0 and four floats at 4, 8, 12 and 16 (4 + 4×4 =
	/// 20). Every object record below embeds this whole block at offset 20.
	/// </summary>
	[FieldOffset(0)] public int _colIndex;
	[FieldOffset(4)] public float _oglRed;
	[FieldOffset(8)] public float _oglGreen;
	[FieldOffset(12)] public float _oglBlue;
	[FieldOffset(16)] public float _oglAlpha;
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct CALTANOR_POINT_STRUCT_REC
{
	/// <summary>
	/// Three names share each offset, so X, x and _x are one double, and a write through any of
	/// them shows in the other two. Three 8-byte doubles give Size 24.
	/// </summary>
	[FieldOffset(0)] public double X;
	[FieldOffset(0)] public double x;
	[FieldOffset(0)] public double _x;
	[FieldOffset(8)] public double Y;
	[FieldOffset(8)] public double y;
	[FieldOffset(8)] public double _y;
	[FieldOffset(16)] public double Z;
	[FieldOffset(16)] public double z;
	[FieldOffset(16)] public double _z;
}
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe partial struct RECT_3D_record
{
	/// <summary>
	/// Two triples of doubles make up the record: the llc fields at 0, 8 and 16 and the urc fields
	/// at 24, 32 and 40, for 48 bytes in all.
	/// </summary>
	[FieldOffset(0)] public double llcX;
	[FieldOffset(8)] public double llcY;
	[FieldOffset(16)] public double llcZ;
	[FieldOffset(24)] public double urcX;
	[FieldOffset(32)] public double urcY;
	[FieldOffset(40)] public double urcZ;
}
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct POLY_3D_record
{
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct _GLYPHMETRICSFLOAT
{
	/// <summary>
	/// Follows the Win32 GLYPHMETRICSFLOAT layout, with its POINTFLOAT origin written out as two
	/// floats at 8 and 12. Six 4-byte floats make 24 bytes.
	/// </summary>
	[FieldOffset(0)] public float gmfBlackBoxX;
	[FieldOffset(4)] public float gmfBlackBoxY;
	[FieldOffset(8)] public float gmfptGlyphOriginX;
	[FieldOffset(12)] public float gmfptGlyphOriginY;
	[FieldOffset(16)] public float gmfCellIncX;
	[FieldOffset(20)] public float gmfCellIncY;
}
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe partial struct LinkedListRec
{
	/// <summary>
	/// Four 4-byte ints fill the 16 bytes. They are declared as int, not pointers, so this struct
	/// has the same size in 32-bit and 64-bit processes.
	/// </summary>
	[FieldOffset(0)] public int head_fd;
	[FieldOffset(4)] public int cur_fd;
	[FieldOffset(8)] public int type_fd;
	[FieldOffset(12)] public int itemNumber_fd;
}
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe partial struct CaltanorModellerInterface
{
	/// <summary>
	/// Only _valid at offset 0 is mapped. Size = 16 still makes sizeof and pointer arithmetic cover
	/// the full record, so p + 1 lands 16 bytes further on.
	/// </summary>
	[FieldOffset(0)] public int _valid;
}
[StructLayout(LayoutKind.Explicit, Size = 160)]
public unsafe partial struct CaltanorMatrixObject
{
	/// <summary>
	/// The fixed buffer of 16 doubles takes 16 × 8 = 128 bytes from offset 0, and the declared 160
	/// leaves bytes 128–159 unnamed. Fixed-buffer indexing is not bounds-checked, so mat[i] with i
	/// outside 0–15 reads neighbouring bytes.
	/// </summary>
	[FieldOffset(0)] public fixed double mat[16];
}
[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe partial struct CaltanorTableObject
{
	/// <summary>
	/// errVal at offset 0 is the only named field; the other 24 of the 28 bytes are left unnamed
	/// here.
	/// </summary>
	[FieldOffset(0)] public int errVal;
}
[StructLayout(LayoutKind.Explicit, Size = 528)]
public unsafe partial struct CaltanorShaderSourceRec
{
	[FieldOffset(0)] public uint m_ShaderId;
	[FieldOffset(4)] public int m_Type;
	/// <summary>
	/// m_FileName holds 260 C# chars of 2 bytes each, 520 bytes from offset 8, so 8 + 520 = 528
	/// matches Size exactly.
	/// </summary>
	[FieldOffset(8)] public fixed char m_FileName[260];
}
[StructLayout(LayoutKind.Explicit)]
public unsafe partial struct CaltanorVisualObject
{
	/// <summary>
	/// No object record in this file maps bytes 0–7; the first named field starts at 8. With no
	/// Size given, this struct's size comes from its mapped fields and is at least 20 + 20 = 40,
	/// where _colorInfo ends.
	/// </summary>
	[FieldOffset(8)] public CaltanorLayerField _layer;
	/// <summary>
	/// _visible and _highLighted sit in adjacent bytes 12 and 13, and _exported starts at 16.
	/// </summary>
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
}
[StructLayout(LayoutKind.Explicit)]
public unsafe partial struct CaltanorGeoObject
{
	/// <summary>
	/// Every object record in this file opens with these fields at offsets 8 through 20, so any of
	/// them cast to CaltanorVisualObject* reads the same bytes for them. The fields at 72 through
	/// 84 are repeated by CaltanorGeoObject and every record from CaltanorArcObject down.
	/// </summary>
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	/// <summary>
	/// Bytes 40–71, between the end of _colorInfo and _lineWidth, carry no named field.
	/// </summary>
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
}
[StructLayout(LayoutKind.Explicit, Size = 752)]
public unsafe partial struct CaltanorArcObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	/// <summary>
	/// Type-specific fields in every record here start at 144, so bytes 88–143 after _reduced stay
	/// unnamed.
	/// </summary>
	[FieldOffset(144)] public float m_CircleApproximationAccuracy;
	[FieldOffset(148)] public int m_MinSegmentCount;
}
[StructLayout(LayoutKind.Explicit, Size = 960)]
public unsafe partial struct CaltanorDimensionObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	[FieldOffset(144)] public double Height;
	/// <summary>
	/// DimPrecision is a 2-byte short at 152, so bytes 154–155 lie unused before the int at 156.
	/// </summary>
	[FieldOffset(152)] public short DimPrecision;
	[FieldOffset(156)] public int VerPosition;
	[FieldOffset(160)] public int HorPosition;
	[FieldOffset(164)] public int Leaders;
	[FieldOffset(168)] public int ToleranceType;
	/// <summary>
	/// DrawCenterLine and ArcInside are one-byte C# bools at 172 and 173 when read straight from
	/// memory through a pointer.
	/// </summary>
	[FieldOffset(172)] public bool DrawCenterLine;
	[FieldOffset(173)] public bool ArcInside;
	[FieldOffset(176)] public float ArcPrecision;
	/// <summary>
	/// As a 16-bit ushort, ArcPrecisionMin cannot hold values above 65535.
	/// </summary>
	[FieldOffset(180)] public ushort ArcPrecisionMin;
}
[StructLayout(LayoutKind.Explicit, Size = 560)]
public unsafe partial struct CaltanorFposBaseObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	/// <summary>
	/// Angle and Height are doubles at 144 and 152, the same offsets CaltanorFposTolObject uses for
	/// its Angle and Height.
	/// </summary>
	[FieldOffset(144)] public double Angle;
	[FieldOffset(152)] public double Height;
	[FieldOffset(160)] public int TextFrame;
}
[StructLayout(LayoutKind.Explicit)]
public unsafe partial struct CaltanorFposTolObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	[FieldOffset(144)] public double Angle;
	[FieldOffset(152)] public double Height;
	/// <summary>
	/// With no Size given, this record's size is taken from its mapped fields and is at least 160 +
	/// 4 = 164, where TolType ends.
	/// </summary>
	[FieldOffset(160)] public int TolType;
}
[StructLayout(LayoutKind.Explicit, Size = 576)]
public unsafe partial struct CaltanorLabelObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	[FieldOffset(144)] public double Height;
	[FieldOffset(152)] public int TextFrame;
}
[StructLayout(LayoutKind.Explicit)]
public unsafe partial struct CaltanorRawSymObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	/// <summary>
	/// The lowercase angle and height sit at the same offsets, 144 and 152, as Angle and Height in
	/// the position records.
	/// </summary>
	[FieldOffset(144)] public double angle;
	[FieldOffset(152)] public double height;
	[FieldOffset(160)] public int symtype;
	[FieldOffset(164)] public int groove_dir;
}
[StructLayout(LayoutKind.Explicit)]
public unsafe partial struct CaltanorGrepObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	[FieldOffset(144)] public int TextureMode;
	[FieldOffset(148)] public int TextureCombine;
}
[StructLayout(LayoutKind.Explicit, Size = 680)]
public unsafe partial struct CaltanorSolidObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	[FieldOffset(144)] public int DisplayListEdges;
	/// <summary>
	/// DrawByFaces is a single byte at 148, right after the 4-byte DisplayListEdges.
	/// </summary>
	[FieldOffset(148)] public bool DrawByFaces;
}
[StructLayout(LayoutKind.Explicit)]
public unsafe partial struct CaltanorVertexObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	/// <summary>
	/// The three doubles at 144, 152 and 160 have the same layout as a CALTANOR_POINT_STRUCT_REC
	/// placed at 144. With no Size, the record's size is at least 168.
	/// </summary>
	[FieldOffset(144)] public double m_X;
	[FieldOffset(152)] public double m_Y;
	[FieldOffset(160)] public double m_Z;
}
[StructLayout(LayoutKind.Explicit)]
public unsafe partial struct CaltanorMeshVertexObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	/// <summary>
	/// arrayPos is a 4-byte uint at 144 and point starts at 152, a multiple of 8, which leaves
	/// bytes 148–151 unnamed. point ends at 152 + 24 = 176.
	/// </summary>
	[FieldOffset(144)] public uint arrayPos;
	[FieldOffset(152)] public CALTANOR_POINT_STRUCT_REC point;
}
[StructLayout(LayoutKind.Explicit)]
public unsafe partial struct CaltanorMeshFacetObject
{
	[FieldOffset(8)] public CaltanorLayerField _layer;
	[FieldOffset(12)] public CaltanorBoolField _visible;
	[FieldOffset(13)] public CaltanorBoolField _highLighted;
	[FieldOffset(16)] public int _exported;
	[FieldOffset(20)] public CALTANOR_COLOR_INFO_REC _colorInfo;
	[FieldOffset(72)] public float _lineWidth;
	[FieldOffset(76)] public float _reflection;
	[FieldOffset(80)] public float _emission;
	[FieldOffset(84)] public int _reduced;
	/// <summary>
	/// arrayPos is at the same offset, 144, as in CaltanorMeshVertexObject.
	/// </summary>
	[FieldOffset(144)] public uint arrayPos;
}
public unsafe partial class CaltanorCurveObjectDllWrapper
{
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	public unsafe partial struct CALTANOR_LINE_STRUCT_REC
	{
		/// <summary>
		/// Nested in CaltanorCurveObjectDllWrapper, so code outside that class names it
		/// CaltanorCurveObjectDllWrapper.CALTANOR_LINE_STRUCT_REC. Its six doubles form an s triple
		/// at 0–16 and an e triple at 24–40, 48 bytes in all.
		/// </summary>
		[FieldOffset(0)] public double sx;
		[FieldOffset(8)] public double sy;
		[FieldOffset(16)] public double sz;
		[FieldOffset(24)] public double ex;
		[FieldOffset(32)] public double ey;
		[FieldOffset(40)] public double ez;
	}
	[StructLayout(LayoutKind.Explicit, Size = 176)]
	public unsafe partial struct CALTANOR_ARC_STRUCT_REC
	{
		/// <summary>
		/// Six doubles fill bytes 0–47 (6 × 8 = 48), then five 24-byte points follow at 48, 72, 96,
		/// 120 and 144, ending at 168. A 4-byte float and a 4-byte int fill 168–175, giving the
		/// declared 176.
		/// </summary>
		[FieldOffset(0)] public double cx;
		[FieldOffset(8)] public double cy;
		[FieldOffset(16)] public double cz;
		[FieldOffset(24)] public double radius;
		[FieldOffset(32)] public double sa;
		[FieldOffset(40)] public double ea;
		[FieldOffset(48)] public CALTANOR_POINT_STRUCT_REC px;
		[FieldOffset(72)] public CALTANOR_POINT_STRUCT_REC py;
		[FieldOffset(96)] public CALTANOR_POINT_STRUCT_REC pz;
		[FieldOffset(120)] public CALTANOR_POINT_STRUCT_REC sp;
		[FieldOffset(144)] public CALTANOR_POINT_STRUCT_REC ep;
		[FieldOffset(168)] public float arcPrecision;
		[FieldOffset(172)] public int arcPrecisionMin;
	}
}
