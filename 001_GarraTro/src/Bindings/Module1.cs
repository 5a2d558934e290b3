/*
 * Binds a wide set of CALTANORInterface.dll exports, plus malloc and free from the C runtime and
 * MultiByteToWideChar from Win32, all as static externs on raw pointers. Many native functions are
 * reached under two names: the short exports aef to aej are bound directly and again through
 * EntryPoint aliases named after a container, and CaltanorCurveObjectDllWrapper binds them too.
 * Pointers returned by one call, such as containers from ahe and ahg or the list from
 * CaltanorHatchObject_GetBoundaries, match the argument types other calls here take. Getter and
 * setter exports mostly come in pairs with matching value types.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through Module1 (CALTANORInterface.dll).
internal unsafe partial class Module1
{
	/// <summary>
	/// MarshalAs U1 reads the bool result as one byte, rather than as the default four-byte BOOL.
	/// The two void* arguments cross as bare addresses, so any managed data they point to must stay
	/// pinned at least until the call returns.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool Add2LinkedListPlusOptData([In] LinkedListRec* ptr, ListPosition a1, [In] void* a2, [In] void* a3, int a4);

	/// <summary>
	/// This is Win32 MultiByteToWideChar: a0 is the code page, a1 the flags, a2 and a3 the source
	/// bytes and their count, and a4 and a5 the output buffer and its size in chars. With a3 set to
	/// -1, the source must end in a zero byte, and the result counts that byte. With a5 set to 0,
	/// nothing is written and the needed size is returned, so a first call sizes the buffer and a
	/// second call fills it. Code page 65001 turns the bytes C3 A9 into one char, and a result of 0
	/// means failure.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern int MultiByteToWideChar(uint a0, uint a1, [In] sbyte* a2, int a3, [In] char* a4, int a5);

	/// <summary>
	/// The ListPosition goes in and comes out by value. The list pointer is the same type that
	/// CaltanorHatchObject_GetBoundaries returns and Add2LinkedListPlusOptData takes.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern ListPosition PositionInList([In] LinkedListRec* ptr, ListPosition a1);

	/// <summary>
	/// aef is also bound below as CaltanorContainerObject_Size and in CaltanorCurveObjectDllWrapper
	/// as CaltanorContainerObject_getSize, so all three names reach one native function.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int aef([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// This is the same export as CaltanorContainerObject_First below and
	/// CaltanorCurveObjectDllWrapper.CaltanorContainerObject_reset.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void aeg([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// This is the same export as CaltanorContainerObject_Next below and
	/// CaltanorCurveObjectDllWrapper.CaltanorContainerObject_incCursor.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void aeh([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// This returns void*, while CaltanorContainerObject_ActObject binds the same export and types
	/// its result as CaltanorComponentPositionInfo*, the type ahi through ahl take. An explicit
	/// pointer cast turns one into the other.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void* aei([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// The result is typed int here, but
	/// CaltanorCurveObjectDllWrapper.CaltanorContainerObject_getEntityType reads it as
	/// EnumCurveEntityType. Converting between the two needs an explicit cast.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int aej([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void ahc([In] CaltanorComponentObject* ptr);

	/// <summary>
	/// ahd and ahf return component pointers. ahe and ahg return container pointers of the type
	/// that aef to aej and the CaltanorContainerObject_ aliases take, so those results can be
	/// passed on without casts.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorComponentObject* ahd([In] CaltanorComponentObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* ahe([In] CaltanorComponentObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorComponentObject* ahf([In] CaltanorComponentObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* ahg([In] CaltanorComponentObject* ptr);

	/// <summary>
	/// ahi returns the same pointer type it takes, and CaltanorContainerObject_ActObject also
	/// returns this type.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorComponentPositionInfo* ahi([In] CaltanorComponentPositionInfo* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void ahj([In] CaltanorComponentPositionInfo* ptr);

	/// <summary>
	/// ahk returns a uint and ahl takes one, so a value from ahk can go back through ahl unchanged.
	/// An unchecked cast to int wraps values above 2147483647; for example, 2147483648 becomes
	/// -2147483648.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern uint ahk([In] CaltanorComponentPositionInfo* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void ahl([In] CaltanorComponentPositionInfo* ptr, uint a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void ail([In] CaltanorDialogObject* ptr);

	/// <summary>
	/// Both arguments are dialog pointers of one type, so the compiler cannot catch ptr and a1
	/// being swapped.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int ais([In] CaltanorDialogObject* ptr, [In] CaltanorDialogObject* a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void akr([In] CaltanorEdgeObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint aks([In] CaltanorEdgeObject* ptr);

	/// <summary>
	/// aks returns a uint and aku an int. The float* from akt is a bare native address that the
	/// marshaller neither copies nor frees.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern float* akt([In] CaltanorEdgeObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int aku([In] CaltanorEdgeObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void akv([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void akw([In] CaltanorFaceObject* ptr);

	/// <summary>
	/// MarshalAs U1 sends the bool as one byte, 1 for true and 0 for false, instead of the default
	/// four-byte BOOL.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int akx([In] CaltanorFaceObject* ptr, [MarshalAs(UnmanagedType.U1)] bool a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int aky([In] CaltanorFaceObject* ptr);

	/// <summary>
	/// akz, ala and alb return bare float addresses, and alc returns a CaltanorTriangRec*. These
	/// are the types that CaltanorGrepObject_RetrieveVertexHandleOGL, RetrieveNormalHandleOGL,
	/// RetrieveTextureHandleOGL and RetrieveTriangleHandleOGL return. None of these calls returns a
	/// length.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern float* akz([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float* ala([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float* alb([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorTriangRec* alc([In] CaltanorFaceObject* ptr);

	/// <summary>
	/// The bool result is read as one byte, for the same reason as for Add2LinkedListPlusOptData.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool ald([In] CaltanorFaceObject* ptr);

	/// <summary>
	/// alf through ali are four uint getters with identical signatures, so only the name decides
	/// which export runs.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern uint alf([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint alg([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint alh([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint ali([In] CaltanorFaceObject* ptr);

	/// <summary>
	/// alj takes an EnumProjectionType, while alk returns an int. Writing back a value from alk
	/// needs an explicit cast to the enum, which C# allows for any int, whether or not it is a
	/// member.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void alj([In] CaltanorFaceObject* ptr, EnumProjectionType a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int alk([In] CaltanorFaceObject* ptr);

	/// <summary>
	/// all, aln, alp and alr each take a double and return nothing, and the export after each
	/// returns a double from the face alone. alt and alu follow the same shape with float, so a
	/// double passed to alt must be narrowed with a cast.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void all([In] CaltanorFaceObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double alm([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void aln([In] CaltanorFaceObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double alo([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void alp([In] CaltanorFaceObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double alq([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void alr([In] CaltanorFaceObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double als([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void alt([In] CaltanorFaceObject* ptr, float a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float alu([In] CaltanorFaceObject* ptr);

	/// <summary>
	/// This returns a CALTANOR_POINT_STRUCT_REC*, the type that
	/// Interop.GetBdryCenterPointDotNetWrapper, CaltanorGrepObject_Wmax and CaltanorGrepObject_Wmin
	/// also return, as a bare native address.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CALTANOR_POINT_STRUCT_REC* alv([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint alw([In] CaltanorFaceObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int alx([In] CaltanorFaceObject* ptr);

	/// <summary>
	/// This returns an EnumCaltanorEntityTypes from a geo object.
	/// Interop.GetGeometryTypeGeoObjectDotNetWrapper returns a plain int from the same pointer
	/// type.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern EnumCaltanorEntityTypes anp([In] CaltanorGeoObject* ptr);

	/// <summary>
	/// asj takes and returns a line pointer of one type, in the same way aem does for arcs in
	/// CaltanorInterfaceBase.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorLineObject* asj([In] CaltanorLineObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void ask([In] CaltanorLineObject* ptr);

	/// <summary>
	/// asl to asy run in seven pairs. Each getter returns a double from the line alone, and the
	/// export after it takes a double and returns nothing.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern double asl([In] CaltanorLineObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void asm([In] CaltanorLineObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double asn([In] CaltanorLineObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void aso([In] CaltanorLineObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double asp([In] CaltanorLineObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void asq([In] CaltanorLineObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double asr([In] CaltanorLineObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void ass([In] CaltanorLineObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double ast([In] CaltanorLineObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void asu([In] CaltanorLineObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double asv([In] CaltanorLineObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void asw([In] CaltanorLineObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double asx([In] CaltanorLineObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void asy([In] CaltanorLineObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int asz([In] CaltanorLineObject* ptr);

	/// <summary>
	/// ata and atd have the same parameter list, six doubles after the line pointer, so swapping
	/// the two names compiles without complaint. afi in CaltanorInterfaceBase has the same shape
	/// for arcs.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int ata([In] CaltanorLineObject* ptr, double a1, double a2, double a3, double a4, double a5, double a6);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int atb([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	/// <summary>
	/// This overload carries an extra line pointer, a2, and binds atb_4 through EntryPoint. Without
	/// EntryPoint, both overloads would bind the export atb.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "atb_4")]
	internal static extern int atb([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorLineObject* a2, EnumTransformDirection a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int atc([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, double a2, double a3, double a4, double a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int atd([In] CaltanorLineObject* ptr, double a1, double a2, double a3, double a4, double a5, double a6);

	/// <summary>
	/// ate and atf differ only in the UCS pointer a1, which ate takes before its two points.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int ate([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int atf([In] CaltanorLineObject* ptr, [In] CaltanorPointObject* a1, [In] CaltanorPointObject* a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int atg([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorLineObject* a2, EnumEntPositionLR a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ath([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ati([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorArcObject* a2, EnumCoordPosition a3, [In] CaltanorArcObject* a4, EnumCoordPosition a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int atj([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorArcObject* a3, EnumCoordPosition a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int atk([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorArcObject* a2, double a3, double a4, EnumCoordPosition a5);

	/// <summary>
	/// atl and atm have the same arguments through a6. atl then takes a second EnumEntPositionLR
	/// before its EnumTrim, so the EnumTrim sits at a different position in the two calls.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int atl([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorLineObject* a2, double a3, EnumEntPositionLR a4, [In] CaltanorLineObject* a5, double a6, EnumEntPositionLR a7, EnumTrim a8);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int atm([In] CaltanorLineObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorLineObject* a2, double a3, EnumEntPositionLR a4, [In] CaltanorLineObject* a5, double a6, EnumTrim a7);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void bas([In] CaltanorReducedGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int bat([In] CaltanorReducedGeoObject* ptr);

	/// <summary>
	/// bau returns a CaltanorUcsObject*, the type many calls here take as a1. bav returns a void*
	/// that the marshaller passes back untouched.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorUcsObject* bau([In] CaltanorReducedGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void* bav([In] CaltanorReducedGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void bgl([In] CaltanorUdoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int bgm([In] CaltanorUdoObject* ptr);

	/// <summary>
	/// bif has three overloads, bound to bif, bif_2 and bif_6 through EntryPoint. C# chooses one by
	/// how many doubles are given (none, one or five), and each returns a variable pointer.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorVariableObject* bif([In] CaltanorVariableObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "bif_2")]
	internal static extern CaltanorVariableObject* bif([In] CaltanorVariableObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "bif_6")]
	internal static extern CaltanorVariableObject* bif([In] CaltanorVariableObject* ptr, double a1, double a2, double a3, double a4, double a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void big([In] CaltanorVariableObject* ptr);

	/// <summary>
	/// bih takes both a tolerance enum and an allowance enum, while bii and bij take only the
	/// tolerance enum. Each returns a double, and the enums cross as their underlying integers.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern double bih([In] CaltanorVariableObject* ptr, EnumToleranceType a1, EnumAllowanceType a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double bii([In] CaltanorVariableObject* ptr, EnumToleranceType a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double bij([In] CaltanorVariableObject* ptr, EnumToleranceType a1);

	/// <summary>
	/// Both arguments are variable pointers of one type, so the compiler does not check the order
	/// of ptr and a1.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int bik([In] CaltanorVariableObject* ptr, [In] CaltanorVariableObject* a1);

	/// <summary>
	/// The export delete is bound again here for void*. CaltanorBase, CaltanorInterfaceBase,
	/// CaltanorMathAndGeomDllWrapper and Interop bind it too.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void @delete([In] void* ptr);

	[DllImport("msvcrt.dll")]
	internal static extern void free([In] void* ptr);

	/// <summary>
	/// This is C runtime malloc. It returns an uninitialised block of size bytes, or null when it
	/// cannot allocate. size is a 64-bit ulong, so 10 doubles need (ulong)(10 * sizeof(double)),
	/// which is 80 bytes.
	/// </summary>
	[DllImport("msvcrt.dll")]
	internal static extern void* malloc(ulong size);

	/// <summary>
	/// This has the same export and int parameter as Interop.native_new, but here the result is
	/// typed void*.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void* @new(int a0);

	/// <summary>
	/// This reaches aei like the aei binding above, but types the result as
	/// CaltanorComponentPositionInfo*, so it can go straight to ahi through ahl.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aei")]
	internal static extern CaltanorComponentPositionInfo* CaltanorContainerObject_ActObject([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Append and InsertAt below bind one export with the same argument layout, and only the enum
	/// type of a3 differs. Each enum crosses as its underlying integer, so the native side sees
	/// only the numeric value.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_Append")]
	internal static extern void CaltanorContainerObject_Append([In] CaltanorContainerObject* ptr, [In] void* a1, uint a2, EnumContainerPosition a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_Destroy")]
	internal static extern void CaltanorContainerObject_Destroy([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "aeg")]
	internal static extern void CaltanorContainerObject_First([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_Append")]
	internal static extern void CaltanorContainerObject_InsertAt([In] CaltanorContainerObject* ptr, [In] void* a1, uint a2, CsObjectsEnum.EnumContainerPosition a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "aeh")]
	internal static extern void CaltanorContainerObject_Next([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "aef")]
	internal static extern int CaltanorContainerObject_Size([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// This binds CaltanorContainerObject_CaltanorContainerObject, the export
	/// CaltanorCurveObjectDllWrapper binds for its own container type, under a managed name with a
	/// double underscore.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_CaltanorContainerObject")]
	internal static extern CaltanorContainerObject* CaltanorContainerObject__CaltanorContainerObject([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// This call, CaltanorFposBaseObject_Construct, CaltanorLabelObject_Construct and
	/// CaltanorTextObject__CaltanorTextObject are the four bindings here that take a
	/// CaltanorFontObject* after the object pointer.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_Construct")]
	internal static extern CaltanorDimensionObject* CaltanorDimensionObject_Construct([In] CaltanorDimensionObject* ptr, [In] CaltanorFontObject* a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_Destruct")]
	internal static extern void CaltanorDimensionObject_Destruct([In] CaltanorDimensionObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_DimAngle")]
	internal static extern double CaltanorDimensionObject_DimAngle([In] CaltanorDimensionObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_DimAttributeType")]
	internal static extern int CaltanorDimensionObject_DimAttributeType([In] CaltanorDimensionObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_DimValue")]
	internal static extern double CaltanorDimensionObject_DimValue([In] CaltanorDimensionObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_EditTextHeight")]
	internal static extern int CaltanorDimensionObject_EditTextHeight([In] CaltanorDimensionObject* ptr, double a1);

	/// <summary>
	/// The bool result is read as one byte, like the other U1 returns in this class.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_IsInside")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CaltanorDimensionObject_IsInside([In] CaltanorDimensionObject* ptr);

	/// <summary>
	/// From here to CaltanorLayerObject_Id, every EntryPoint repeats its own method name, so a C#
	/// name can change without changing the export. The last two bindings have no EntryPoint and
	/// depend on their names matching the exports.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_SetBoundary")]
	internal static extern int CaltanorDimensionObject_SetBoundary([In] CaltanorDimensionObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_Transform")]
	internal static extern int CaltanorDimensionObject_Transform([In] CaltanorDimensionObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorDimensionObject_Update")]
	internal static extern int CaltanorDimensionObject_Update([In] CaltanorDimensionObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFontObject_DeleteOpenGLRessources")]
	internal static extern void CaltanorFontObject_DeleteOpenGLRessources([In] CaltanorFontObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFontObject_Destroy")]
	internal static extern void CaltanorFontObject_Destroy([In] CaltanorFontObject* ptr);

	/// <summary>
	/// No CharSet is set, so the char argument is marshaled as a one-byte ANSI char. A character
	/// outside the system ANSI code page is converted before it reaches the export. The uint result
	/// is the same type Interop.GetOGLDisplayListDotNetWrapper returns.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFontObject_GetCharacterDisplayList")]
	internal static extern uint CaltanorFontObject_GetCharacterDisplayList([In] CaltanorFontObject* ptr, char a1);

	/// <summary>
	/// GetCharacterHeight and GetCharacterLength pass their char in the same one-byte ANSI form.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFontObject_GetCharacterHeight")]
	internal static extern double CaltanorFontObject_GetCharacterHeight([In] CaltanorFontObject* ptr, char a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFontObject_GetCharacterLength")]
	internal static extern double CaltanorFontObject_GetCharacterLength([In] CaltanorFontObject* ptr, char a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFontObject_GetDepth")]
	internal static extern double CaltanorFontObject_GetDepth([In] CaltanorFontObject* ptr);

	/// <summary>
	/// Unlike the char arguments above, char* is a plain pointer, so the export receives two-byte
	/// UTF-16 chars without conversion. A pointer taken from a fixed string stays valid only inside
	/// the fixed block.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFontObject_PrepareRendering")]
	internal static extern int CaltanorFontObject_PrepareRendering([In] CaltanorFontObject* ptr, [In] char* a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFposBaseObject_Construct")]
	internal static extern CaltanorFposBaseObject* CaltanorFposBaseObject_Construct([In] CaltanorFposBaseObject* ptr, [In] CaltanorFontObject* a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFposBaseObject_Destruct")]
	internal static extern void CaltanorFposBaseObject_Destruct([In] CaltanorFposBaseObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFposBaseObject_SetBoundary")]
	internal static extern int CaltanorFposBaseObject_SetBoundary([In] CaltanorFposBaseObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFposBaseObject_Transform")]
	internal static extern int CaltanorFposBaseObject_Transform([In] CaltanorFposBaseObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	/// <summary>
	/// Here the two Transform forms have different C# names, Transform and Transform_3, rather than
	/// being overloads as in CaltanorCurveObjectDllWrapper. The _3 form takes a second FposBase
	/// pointer, a2.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFposBaseObject_Transform_3")]
	internal static extern int CaltanorFposBaseObject_Transform_3([In] CaltanorFposBaseObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorFposBaseObject* a2, EnumTransformDirection a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFposTolObject_Destruct")]
	internal static extern void CaltanorFposTolObject_Destruct([In] CaltanorFposTolObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFposTolObject_SetBoundary")]
	internal static extern int CaltanorFposTolObject_SetBoundary([In] CaltanorFposTolObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFposTolObject_Transform")]
	internal static extern int CaltanorFposTolObject_Transform([In] CaltanorFposTolObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorFposTolObject_Transform_3")]
	internal static extern int CaltanorFposTolObject_Transform_3([In] CaltanorFposTolObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorFposTolObject* a2, EnumTransformDirection a3);

	/// <summary>
	/// BumpFactor returns a float and BumpFactor_1 takes one. The _1 names in this block follow the
	/// same pattern with doubles for ShaderTextureScale, TextureAngle, TextureScaleX and
	/// TextureScaleY, and with a shader pointer for OglShader.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_BumpFactor")]
	internal static extern float CaltanorGrepObject_BumpFactor([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_BumpFactor_1")]
	internal static extern void CaltanorGrepObject_BumpFactor_1([In] CaltanorGrepObject* ptr, float a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_ClearAllDisplayLists")]
	internal static extern int CaltanorGrepObject_ClearAllDisplayLists([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_CreateTextureCoordinates")]
	internal static extern int CaltanorGrepObject_CreateTextureCoordinates([In] CaltanorGrepObject* ptr);

	/// <summary>
	/// This takes the modeller-interface and solid pointer types that
	/// CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineFromSolidEdges also takes, plus a
	/// UCS pointer.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_DefineFromSolid")]
	internal static extern int CaltanorGrepObject_DefineFromSolid([In] CaltanorGrepObject* ptr, [In] CaltanorModellerInterface* a1, [In] CaltanorUcsObject* a2, [In] CaltanorSolidObject* a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_DeleteOpenGLRessources")]
	internal static extern void CaltanorGrepObject_DeleteOpenGLRessources([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_Destruct")]
	internal static extern void CaltanorGrepObject_Destruct([In] CaltanorGrepObject* ptr);

	/// <summary>
	/// The four Nr counts are uint. An unchecked cast to int turns 3000000000 into -1294967296, so
	/// a loop counter needs to stay uint or long.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_NrOfNormals")]
	internal static extern uint CaltanorGrepObject_NrOfNormals([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_NrOfTexcoords")]
	internal static extern uint CaltanorGrepObject_NrOfTexcoords([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_NrOfTriang")]
	internal static extern uint CaltanorGrepObject_NrOfTriang([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_NrOfVertices")]
	internal static extern uint CaltanorGrepObject_NrOfVertices([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_OglShader")]
	internal static extern CaltanorOglShader* CaltanorGrepObject_OglShader([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_OglShader_1")]
	internal static extern void CaltanorGrepObject_OglShader_1([In] CaltanorGrepObject* ptr, [In] CaltanorOglShader* a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_RetrieveNormalHandleOGL")]
	internal static extern float* CaltanorGrepObject_RetrieveNormalHandleOGL([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_RetrieveTextureHandleOGL")]
	internal static extern float* CaltanorGrepObject_RetrieveTextureHandleOGL([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_RetrieveTriangleHandleOGL")]
	internal static extern CaltanorTriangRec* CaltanorGrepObject_RetrieveTriangleHandleOGL([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_RetrieveVertexHandleOGL")]
	internal static extern float* CaltanorGrepObject_RetrieveVertexHandleOGL([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_SetBoundary")]
	internal static extern int CaltanorGrepObject_SetBoundary([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_ShaderTextureScale")]
	internal static extern double CaltanorGrepObject_ShaderTextureScale([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_ShaderTextureScale_1")]
	internal static extern void CaltanorGrepObject_ShaderTextureScale_1([In] CaltanorGrepObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_TextureAngle")]
	internal static extern double CaltanorGrepObject_TextureAngle([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_TextureAngle_1")]
	internal static extern void CaltanorGrepObject_TextureAngle_1([In] CaltanorGrepObject* ptr, double a1);

	/// <summary>
	/// This returns an int, while TextureProjection_1 takes an EnumProjectionType, so a value read
	/// here goes back only through an explicit cast.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_TextureProjection")]
	internal static extern int CaltanorGrepObject_TextureProjection([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_TextureProjection_1")]
	internal static extern void CaltanorGrepObject_TextureProjection_1([In] CaltanorGrepObject* ptr, EnumProjectionType a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_TextureProjectionDir")]
	internal static extern CALTANOR_POINT_STRUCT_REC* CaltanorGrepObject_TextureProjectionDir([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_TextureScaleX")]
	internal static extern double CaltanorGrepObject_TextureScaleX([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_TextureScaleX_1")]
	internal static extern void CaltanorGrepObject_TextureScaleX_1([In] CaltanorGrepObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_TextureScaleY")]
	internal static extern double CaltanorGrepObject_TextureScaleY([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_TextureScaleY_1")]
	internal static extern void CaltanorGrepObject_TextureScaleY_1([In] CaltanorGrepObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_Transform")]
	internal static extern int CaltanorGrepObject_Transform([In] CaltanorGrepObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_Transform_3")]
	internal static extern int CaltanorGrepObject_Transform_3([In] CaltanorGrepObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorGrepObject* a2, EnumTransformDirection a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_UpdateTextureMapping")]
	internal static extern int CaltanorGrepObject_UpdateTextureMapping([In] CaltanorGrepObject* ptr);

	/// <summary>
	/// Wmax and Wmin each return a CALTANOR_POINT_STRUCT_REC* into native memory, which is read in
	/// place.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_Wmax")]
	internal static extern CALTANOR_POINT_STRUCT_REC* CaltanorGrepObject_Wmax([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorGrepObject_Wmin")]
	internal static extern CALTANOR_POINT_STRUCT_REC* CaltanorGrepObject_Wmin([In] CaltanorGrepObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_ClearAllDisplayLists")]
	internal static extern int CaltanorHatchObject_ClearAllDisplayLists([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_CreateTextureCoordinates")]
	internal static extern int CaltanorHatchObject_CreateTextureCoordinates([In] CaltanorHatchObject* ptr);

	/// <summary>
	/// Both Define calls take the CaltanorContainerObject* type that ahe, ahg and
	/// CaltanorContainerObject__CaltanorContainerObject return. DefineAsCrossHatch adds an
	/// EnumCrosshatchType and two doubles.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_DefineAsBlendFill")]
	internal static extern int CaltanorHatchObject_DefineAsBlendFill([In] CaltanorHatchObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_DefineAsCrossHatch")]
	internal static extern int CaltanorHatchObject_DefineAsCrossHatch([In] CaltanorHatchObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, EnumCrosshatchType a3, double a4, double a5);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_DeleteOpenGLRessources")]
	internal static extern void CaltanorHatchObject_DeleteOpenGLRessources([In] CaltanorHatchObject* ptr);

	/// <summary>
	/// This returns a LinkedListRec*, the type that PositionInList, Add2LinkedListPlusOptData and
	/// LinkedListRec_GetListItemData take.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetBoundaries")]
	internal static extern LinkedListRec* CaltanorHatchObject_GetBoundaries([In] CaltanorHatchObject* ptr);

	/// <summary>
	/// The hatch getters and setters mostly mirror the grep pairs but use Get and Set names.
	/// SetTextureProjection takes the enum, while GetTextureProjection returns an int.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetBumpFactor")]
	internal static extern float CaltanorHatchObject_GetBumpFactor([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetHatchAngle")]
	internal static extern double CaltanorHatchObject_GetHatchAngle([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetHatchDistance")]
	internal static extern double CaltanorHatchObject_GetHatchDistance([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetHatchType")]
	internal static extern int CaltanorHatchObject_GetHatchType([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetMaskType")]
	internal static extern int CaltanorHatchObject_GetMaskType([In] CaltanorHatchObject* ptr);

	/// <summary>
	/// GetNrOfCoords, GetNrOfNormals, GetNrOfTexcoords and GetNrOfTriang are uint like the grep
	/// counts, and they wrap the same way when cast to int.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetNrOfCoords")]
	internal static extern uint CaltanorHatchObject_GetNrOfCoords([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetNrOfNormals")]
	internal static extern uint CaltanorHatchObject_GetNrOfNormals([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetNrOfTexcoords")]
	internal static extern uint CaltanorHatchObject_GetNrOfTexcoords([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetNrOfTriang")]
	internal static extern uint CaltanorHatchObject_GetNrOfTriang([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetTextureProjection")]
	internal static extern int CaltanorHatchObject_GetTextureProjection([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetTextureProjectionDir")]
	internal static extern CALTANOR_POINT_STRUCT_REC* CaltanorHatchObject_GetTextureProjectionDir([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetTexturemappingAngle")]
	internal static extern double CaltanorHatchObject_GetTexturemappingAngle([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetTexturemappingScaleX")]
	internal static extern double CaltanorHatchObject_GetTexturemappingScaleX([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_GetTexturemappingScaleY")]
	internal static extern double CaltanorHatchObject_GetTexturemappingScaleY([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_ResetData")]
	internal static extern void CaltanorHatchObject_ResetData([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_SetBoundary")]
	internal static extern int CaltanorHatchObject_SetBoundary([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_SetBumpFactor")]
	internal static extern void CaltanorHatchObject_SetBumpFactor([In] CaltanorHatchObject* ptr, float a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_SetHatchAngle")]
	internal static extern void CaltanorHatchObject_SetHatchAngle([In] CaltanorHatchObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_SetHatchDistance")]
	internal static extern void CaltanorHatchObject_SetHatchDistance([In] CaltanorHatchObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_SetTextureProjection")]
	internal static extern void CaltanorHatchObject_SetTextureProjection([In] CaltanorHatchObject* ptr, EnumProjectionType a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_SetTexturemappingScaleX")]
	internal static extern void CaltanorHatchObject_SetTexturemappingScaleX([In] CaltanorHatchObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_SetTexturemappingScaleY")]
	internal static extern void CaltanorHatchObject_SetTexturemappingScaleY([In] CaltanorHatchObject* ptr, double a1);

	/// <summary>
	/// EntryPoint must match the export spelling SethTexturemappingAngle exactly, while the managed
	/// name may differ.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_SethTexturemappingAngle")]
	internal static extern void CaltanorHatchObject_SethTexturemappingAngle([In] CaltanorHatchObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_Transform")]
	internal static extern int CaltanorHatchObject_Transform([In] CaltanorHatchObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_Transform_3")]
	internal static extern int CaltanorHatchObject_Transform_3([In] CaltanorHatchObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorHatchObject* a2, EnumTransformDirection a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorHatchObject_UpdateTextureMapping")]
	internal static extern int CaltanorHatchObject_UpdateTextureMapping([In] CaltanorHatchObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLabelObject_Construct")]
	internal static extern CaltanorLabelObject* CaltanorLabelObject_Construct([In] CaltanorLabelObject* ptr, [In] CaltanorFontObject* a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLabelObject_Destruct")]
	internal static extern void CaltanorLabelObject_Destruct([In] CaltanorLabelObject* ptr);

	/// <summary>
	/// Lenght is the export's own spelling, so EntryPoint must keep it even if the C# name changes;
	/// the same holds for CaltanorTextObject_GetLenght.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLabelObject_Lenght")]
	internal static extern double CaltanorLabelObject_Lenght([In] CaltanorLabelObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLabelObject_SetBoundary")]
	internal static extern int CaltanorLabelObject_SetBoundary([In] CaltanorLabelObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLabelObject_Transform")]
	internal static extern int CaltanorLabelObject_Transform([In] CaltanorLabelObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLabelObject_Transform_3")]
	internal static extern int CaltanorLabelObject_Transform_3([In] CaltanorLabelObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorLabelObject* a2, EnumTransformDirection a3);

	/// <summary>
	/// Both arguments are layer pointers of one type, so a swapped order still compiles.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_CreateCopy")]
	internal static extern int CaltanorLayerObject_CreateCopy([In] CaltanorLayerObject* ptr, [In] CaltanorLayerObject* a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_Destroy")]
	internal static extern void CaltanorLayerObject_Destroy([In] CaltanorLayerObject* ptr);

	/// <summary>
	/// Layer color is read as floats through the Get*Value calls and as bytes from 0 to 255 through
	/// the GetRGB_* calls. SetOGLColor takes three floats and SetRGBColor takes three bytes.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_GetBlueValue")]
	internal static extern float CaltanorLayerObject_GetBlueValue([In] CaltanorLayerObject* ptr);

	/// <summary>
	/// GetColorIndex and GetLineStyle return int, while SetColorIndex and SetLineStyle take
	/// EnumColorIndex and EnumLineStyleIndex, so writing a read value back needs an explicit cast.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_GetColorIndex")]
	internal static extern int CaltanorLayerObject_GetColorIndex([In] CaltanorLayerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_GetGreenValue")]
	internal static extern float CaltanorLayerObject_GetGreenValue([In] CaltanorLayerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_GetLineStyle")]
	internal static extern int CaltanorLayerObject_GetLineStyle([In] CaltanorLayerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_GetRGB_BLUE")]
	internal static extern byte CaltanorLayerObject_GetRGB_BLUE([In] CaltanorLayerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_GetRGB_GREEN")]
	internal static extern byte CaltanorLayerObject_GetRGB_GREEN([In] CaltanorLayerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_GetRGB_RED")]
	internal static extern byte CaltanorLayerObject_GetRGB_RED([In] CaltanorLayerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_GetRedValue")]
	internal static extern float CaltanorLayerObject_GetRedValue([In] CaltanorLayerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_SetColorIndex")]
	internal static extern void CaltanorLayerObject_SetColorIndex([In] CaltanorLayerObject* ptr, EnumColorIndex a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_SetLineStyle")]
	internal static extern void CaltanorLayerObject_SetLineStyle([In] CaltanorLayerObject* ptr, EnumLineStyleIndex a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_SetOGLColor")]
	internal static extern int CaltanorLayerObject_SetOGLColor([In] CaltanorLayerObject* ptr, float a1, float a2, float a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject_SetRGBColor")]
	internal static extern int CaltanorLayerObject_SetRGBColor([In] CaltanorLayerObject* ptr, byte a1, byte a2, byte a3);

	/// <summary>
	/// This takes and returns a layer pointer of one type, under a managed name with a double
	/// underscore that EntryPoint repeats exactly.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorLayerObject__CaltanorLayerObject")]
	internal static extern CaltanorLayerObject* CaltanorLayerObject__CaltanorLayerObject([In] CaltanorLayerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorTextObject_Destroy")]
	internal static extern void CaltanorTextObject_Destroy([In] CaltanorTextObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorTextObject_GetLenght")]
	internal static extern double CaltanorTextObject_GetLenght([In] CaltanorTextObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorTextObject_SetBoundary")]
	internal static extern int CaltanorTextObject_SetBoundary([In] CaltanorTextObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorTextObject_Transform")]
	internal static extern int CaltanorTextObject_Transform([In] CaltanorTextObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorTextObject_Transform_3")]
	internal static extern int CaltanorTextObject_Transform_3([In] CaltanorTextObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorTextObject* a2, EnumTransformDirection a3);

	/// <summary>
	/// This takes a font pointer after the text pointer, like the other font-taking bindings listed
	/// at CaltanorDimensionObject_Construct.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorTextObject__CaltanorTextObject")]
	internal static extern CaltanorTextObject* CaltanorTextObject__CaltanorTextObject([In] CaltanorTextObject* ptr, [In] CaltanorFontObject* a1);

	/// <summary>
	/// The void* result cannot be dereferenced in C# until it is cast to a concrete pointer type.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "LinkedListRec_GetListItemData")]
	internal static extern void* LinkedListRec_GetListItemData([In] LinkedListRec* ptr);


	/// <summary>
	/// No EntryPoint is set, so the method name is the export name, and renaming it makes the first
	/// call throw EntryPointNotFoundException. The uint result is the type FindById takes.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern uint CaltanorLayerObject_Id([In] CaltanorLayerObject* ptr);

	/// <summary>
	/// This takes no object pointer, only a uint, and returns a layer pointer that the other
	/// CaltanorLayerObject_ bindings accept.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorLayerObject* CaltanorLayerObject_FindById(uint layerId);
}
