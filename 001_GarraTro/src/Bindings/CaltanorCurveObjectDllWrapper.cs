/*
 * Binds CALTANORInterface.dll exports for two native types held by raw pointer: a container and a
 * curve. DefineAsOffsetCurve, DefineAsPolygonFromPointObjects, DefineFromPointObjects and
 * DefineFromSolidEdges take this class's container pointer type, so a container built through the
 * container bindings can feed a curve definition. Five container calls reach short-named exports
 * through EntryPoint, and Module1 binds the same exports under those short names.
 * CaltanorContainerObject_addObject binds CaltanorContainerObject_Append, which Module1 binds
 * twice more.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through CaltanorCurveObjectDllWrapper (CALTANORInterface.dll).
public unsafe partial class CaltanorCurveObjectDllWrapper
{
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorCurveObjectDllWrapper.CaltanorContainerObject* CaltanorContainerObject_CaltanorContainerObject([In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* ptr);

	/// <summary>
	/// Because EntryPoint is set, the C# name can be changed without changing the export. The enum
	/// a3 crosses as its underlying integer, so the native side sees only the number.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_Append")]
	internal static extern void CaltanorContainerObject_addObject([In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* ptr, [In] void* a1, uint a2, CaltanorCurveObjectDllWrapper.EnumContainerPosition a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorContainerObject_emptyContainer([In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* ptr);

	/// <summary>
	/// This is the same export as Module1.aej. Module1 declares the result as int, while this
	/// binding reads it as EnumCurveEntityType.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aej")]
	internal static extern CaltanorCurveObjectDllWrapper.EnumCurveEntityType CaltanorContainerObject_getEntityType([In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* ptr);

	/// <summary>
	/// The export aei is also bound as Module1.aei, which returns void*, and as
	/// Module1.CaltanorContainerObject_ActObject, which types the same result as
	/// CaltanorComponentPositionInfo*.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aei")]
	internal static extern void* CaltanorContainerObject_getNext([In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* ptr);

	/// <summary>
	/// This reaches the same export as Module1.aef and Module1.CaltanorContainerObject_Size. Those
	/// take Module1's CaltanorContainerObject type, so passing this class's container pointer to
	/// them needs an explicit pointer cast.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aef")]
	internal static extern int CaltanorContainerObject_getSize([In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "aeh")]
	internal static extern void CaltanorContainerObject_incCursor([In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "aeg")]
	internal static extern void CaltanorContainerObject_reset([In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorCurveObjectDllWrapper.CaltanorCurveObject* CaltanorCurveObject_CaltanorCurveObject([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_DefineAsEllipticCurve([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] void* a1, [In] CaltanorPointObject* a2, double a3, double a4, double a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_DefineAsOffsetCurve([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] void* a1, [In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* a2, double a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_DefineAsPolygonCurve([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] void* a1, [In] CaltanorPointObject* a2, uint a3, double a4, double a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_DefineAsPolygonFromPointObjects([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] void* a1, [In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* a2, sbyte a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_DefineAsRectangleCurve([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] void* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, double a4, sbyte a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_DefineFromPointObjects([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] void* a1, [In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* a2, sbyte a3);

	/// <summary>
	/// This call and DefineFromUcsSection take a CaltanorModellerInterface pointer, the type that
	/// Interop.CaltanorModellerInterface_DotNetConstructor and Interop.native_new return.
	/// Module1.CaltanorGrepObject_DefineFromSolid takes the same modeller and solid pointer types.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_DefineFromSolidEdges([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] CaltanorModellerInterface* a1, [In] void* a2, [In] CaltanorSolidObject* a3, [In] CaltanorCurveObjectDllWrapper.CaltanorContainerObject* a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_DefineFromUcsSection([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] CaltanorModellerInterface* a1, [In] void* a2, [In] void* a3, [In] void* a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_SetBoundary([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCurveObject_Transform([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] void* a1, CaltanorCurveObjectDllWrapper.EnumTransformDirection a2);

	/// <summary>
	/// This overload goes to CaltanorCurveObject_Transform_4 and adds a second curve pointer, a2.
	/// Because ptr and a2 share one type, the compiler cannot catch them being swapped.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorCurveObject_Transform_4")]
	internal static extern int CaltanorCurveObject_Transform([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr, [In] void* a1, [In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* a2, CaltanorCurveObjectDllWrapper.EnumTransformDirection a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorCurveObject_destructor([In] CaltanorCurveObjectDllWrapper.CaltanorCurveObject* ptr);
}
