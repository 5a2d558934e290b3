// The engine's records that the wrappers only pass by pointer, its enums, and the names under
// which the code reaches them.
global using CaltanorArrowObject = CaltanorArrowObjectDllWrapper.CaltanorArrowObject;
global using CaltanorAttributeObject = CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject;
global using CaltanorColumnDefObject = CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject;
global using CaltanorCursorObject = CaltanorCursorObjectDllWrapper.CaltanorCursorObject;
global using CaltanorCurveObject = CaltanorCurveObjectDllWrapper.CaltanorCurveObject;
global using Modul = cs;
using GarraTro;

public unsafe partial struct Caltanor2dViewObject { }
public unsafe partial struct CaltanorComponentObject { }
public unsafe partial struct CaltanorComponentPositionInfo { }
public unsafe partial struct CaltanorContainerObject { }
public unsafe partial struct CaltanorDialogObject { }
public unsafe partial struct CaltanorEdgeObject { }
public unsafe partial struct CaltanorFaceObject { }
public unsafe partial struct CaltanorFontObject { }
public unsafe partial struct CaltanorHatchObject { }
public unsafe partial struct CaltanorImportObject { }
public unsafe partial struct CaltanorLayerObject { }
public unsafe partial struct CaltanorLineObject { }
public unsafe partial struct CaltanorMeshElementObject { }
public unsafe partial struct CaltanorMeshObject { }
public unsafe partial struct CaltanorOglShader { }
public unsafe partial struct CaltanorOglShaderDefinition { }
public unsafe partial struct CaltanorOglShaderParameter { }
public unsafe partial struct CaltanorPointObject { }
public unsafe partial struct CaltanorReducedGeoObject { }
public unsafe partial struct CaltanorTextObject { }
public unsafe partial struct CaltanorTriangRec { }
public unsafe partial struct CaltanorUcsObject { }
public unsafe partial struct CaltanorUdoObject { }
public unsafe partial struct CaltanorUiButtonObject { }
public unsafe partial struct CaltanorUiControlObject { }
public unsafe partial struct CaltanorUiImageObject { }
public unsafe partial struct CaltanorUiTextObject { }
public unsafe partial struct CaltanorVariableObject { }

/// <summary>A one-byte flag of a record: read as a number, set from a bool.</summary>
public struct CaltanorBoolField
{
	private byte m_Value;
	/// <summary>
	/// Reading returns the raw byte, so a flag set from true reads 1 and one set from false reads
	/// 0. Any other byte the engine wrote comes back as it is, so 2 reads as 2; test against zero,
	/// not against 1.
	/// </summary>
	public static implicit operator int(CaltanorBoolField f) => f.m_Value;
	public static implicit operator CaltanorBoolField(bool b) => new CaltanorBoolField { m_Value = (byte)(b ? 1 : 0) };
}

/// <summary>A record's layer: the engine keeps the layer's number; set from the layer record.</summary>
public unsafe struct CaltanorLayerField
{
	/// <summary>
	/// Only the layer's number is stored, not the pointer, so the field is a plain four-byte value.
	/// </summary>
	private uint m_LayerId;
	public static implicit operator uint(CaltanorLayerField f) => f.m_LayerId;
	/// <summary>
	/// A null layer becomes 0 without any engine call; any other pointer is asked for its number
	/// through Module1.CaltanorLayerObject_Id.
	/// </summary>
	public static implicit operator CaltanorLayerField(CaltanorLayerObject* layer) => new CaltanorLayerField { m_LayerId = layer == null ? 0u : Module1.CaltanorLayerObject_Id(layer) };
}

/// <summary>
/// The values 0 and 2 each have two names, which compare equal and can be used alike; ToString on
/// such a value may give either name.
/// </summary>
public enum ListPosition { ListStart = 0, POS_FIRST = 0, ListEnd = 1, Forward = 2, POS_NEXT = 2 }

/// <summary>
/// Codes 0 to 20 match the corresponding EnumTypeDotNet members by number, so a cast keeps the
/// type; for example, caltanorUcs 10 becomes Ucs. The values 7 to 9 and 17 have no member.
/// </summary>
public enum EnumCaltanorEntityTypes
{
	caltanorPoint = 0, caltanorLine = 1, caltanorArc = 2, caltanorText = 3, caltanorDimension = 4, caltanorHatch = 5, caltanorSolid = 6,
	caltanorUcs = 10, caltanorUdo = 11, caltanorArrow = 12, caltanorLabel = 13, caltanorRawSym = 14, caltanorFposBase = 15, caltanorFposTol = 16,
	/// <summary>
	/// The values 21 and 23 have no member in EnumTypeDotNet, so a cast there gives an unnamed
	/// value.
	/// </summary>
	caltanorComponent = 18, caltanorGrep = 19, caltanor2dView = 20, caltanorCurve = 21, caltanorMesh = 23,
	/// <summary>
	/// From 100 upward the same numbers carry other names in EnumTypeDotNet; for example, 100 is
	/// Connector there, so a cast keeps only the number.
	/// </summary>
	caltanorReference = 100, caltanorREM = 101, caltanorDim = 102, caltanorFeature = 103, caltanorHLink = 104
}
/// <summary>
/// 34 is also EnumTypeDotNet.ColumnDef.
/// </summary>
public enum TypeIdCode { CALTANOR_COLDEF_OBJECT = 34 }
/// <summary>
/// All three names stand for 1, as do CsObjectsEnum's Back and the curve wrapper's CaltanorTo, but
/// as distinct types they convert only by cast.
/// </summary>
public enum EnumContainerPosition { caltanorContLast = 1, ContainerEnd = 1, POSITION_LAST = 1 }
/// <summary>
/// This enum and the ones down to EnumTrim declare no members, so a value exists only by cast, as
/// in (EnumTrim)0, and reaches the engine as its int.
/// </summary>
public enum EnumAllowanceType { }
public enum EnumBooleanOp { }
public enum EnumColorIndex { }
public enum EnumCombineType { }
public enum EnumCoordPosition { }
public enum EnumCrosshatchType { }
public enum EnumEntPositionLR { }
public enum EnumInsideOutside { }
public enum EnumLineStyleIndex { }
public enum EnumProjectionType { }
public enum EnumTextureType { }
public enum EnumToleranceType { }
public enum EnumTransformDirection { }
public enum EnumTransformDirection2 { }
public enum EnumTrim { }

public unsafe partial class CaltanorArrowObjectDllWrapper
{
	public unsafe partial struct CaltanorArrowObject { }
	public unsafe partial struct CaltanorGeoObject { }
	public unsafe partial struct CaltanorUcsObject { }
	/// <summary>
	/// This is a type of its own, apart from the global EnumTransformDirection and from
	/// CsObjectsEnum's, which the cs transform calls take; values move between them only by cast.
	/// </summary>
	public enum EnumTransformDirection { }
}
public unsafe partial class CaltanorAttributeObjectDllWrapper
{
	public unsafe partial struct CaltanorAttributeObject { }
}
public unsafe partial class CaltanorColumnDefObjectDllWrapper
{
	public unsafe partial struct CaltanorColumnDefObject { }
}
public unsafe partial class CaltanorCursorObjectDllWrapper
{
	public unsafe partial struct CaltanorCursorObject { }
}
public unsafe partial class CaltanorCurveObjectDllWrapper
{
	public unsafe partial struct CaltanorCurveObject { }
	public unsafe partial struct CaltanorGeoObject { }
	public unsafe partial struct CaltanorUcsObject { }
	public unsafe partial struct CaltanorContainerObject { }
	public enum EnumContainerPosition { CaltanorTo = 1 }
	/// <summary>
	/// These are the same numbers as caltanorLine and caltanorArc.
	/// </summary>
	public enum EnumCurveEntityType { CurveLine = 1, CurveArc = 2 }
	public enum EnumTransformDirection { }
}
public unsafe partial class CsObjectsEnum
{
	public enum EnumContainerPosition { Back = 1 }
	/// <summary>
	/// Taken by P_DefineAsPntEnd, P_DefineAsPntInt and P_DefineAsPntOnLine; since it has no
	/// members, callers pass a cast number.
	/// </summary>
	public enum EnumCoordPosition { }
	public enum EnumEntPosition { }
	public enum EnumTransformDirection { }
}
