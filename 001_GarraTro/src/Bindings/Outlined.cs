/*
 * Declares the native entry points of CALTANORInterface.dll that cover containers, solids, their
 * texture and shader settings, and raw allocation. Every member is static extern, so each call
 * goes straight into native code with raw pointers, and the managed side tracks no lifetimes. In
 * each solid or container entry, the first parameter is the native object the call works on. Many
 * operations come in overload pairs. Native exports can't share a name, so the second form binds
 * to its own export, whose numeric suffix equals its parameter count. Results come back as int
 * codes, doubles, uints or native pointers that callers must interpret.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through Outlined (CALTANORInterface.dll).
internal unsafe partial class Outlined
{
	/// <summary>
	/// EntryPoint fixes the export name, so renaming this C# method is harmless. Editing the
	/// EntryPoint string breaks binding, and that only shows up as EntryPointNotFoundException on
	/// the first call.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_CaltanorContainerObject")]
	internal static extern CaltanorContainerObject* CaltanorContainerObject([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// An enum parameter is marshalled as its underlying integer type, so EnumContainerPosition's
	/// underlying type must keep the width the native side expects. a1 is an untyped void*, so any
	/// pointer compiles here.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_Append")]
	internal static extern void CaltanorContainerObjectAppend([In] CaltanorContainerObject* ptr, [In] void* a1, uint a2, EnumContainerPosition a3);

	/// <summary>
	/// The export name is a short code, so the C# name is the only readable label and must not be
	/// mistaken for the export. The void* result carries no type, and the caller must cast it to
	/// the right struct pointer itself.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aei")]
	internal static extern void* CaltanorContainerObjectCurrentObject([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Takes only the container and returns nothing, so whatever it advances is held on the native
	/// side, not in any managed variable.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aeh")]
	internal static extern void CaltanorContainerObjectNext([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Returns a signed int, unlike the uint counts further down, so callers comparing the two
	/// kinds need a cast.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aef")]
	internal static extern int CaltanorContainerObjectSize([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "aeg")]
	internal static extern void CaltanorContainerObjectStart([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Without EntryPoint, the runtime looks up an export named exactly like the C# method.
	/// Renaming this method, or any other below that lacks EntryPoint, breaks binding at its first
	/// call.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidCalculateBoundaryRec([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// The doubles are positional and unnamed. Swapping a3 and a4 at a call site still compiles and
	/// silently passes the values in the wrong order. The same holds for every multi-double
	/// signature in this class.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidDefineAsSolidCone([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3, double a4);

	/// <summary>
	/// Takes four doubles after the point, one more than the cone, cylinder and torus forms, which
	/// take two.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidDefineAsSolidCube([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3, double a4, double a5, double a6);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidDefineAsSolidCylinder([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidDefineAsSolidSphere([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidDefineAsSolidTorus([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidGenDisplay([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidGetVolume([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// a2 is a float, while most numeric parameters here are double. C# won't convert a double to a
	/// float implicitly, so callers need an explicit cast, which drops precision.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorSolidObject_Construct")]
	internal static extern CaltanorSolidObject* CaltanorSolidObject([In] CaltanorSolidObject* ptr, [In] CaltanorModellerInterface* a1, float a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorSolidObjectCleanUp([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidObjectGenerateExportData([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// MarshalAs U1 sends the bool as one byte, 1 for true and 0 for false. Without it, bool
	/// marshals as a four-byte Win32 BOOL, which wouldn't match a one-byte native parameter.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidUpdateFaceSettings([In] CaltanorSolidObject* ptr, [MarshalAs(UnmanagedType.U1)] bool a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorSolidUpdateMapping([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ClearAllDisplayLists([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// Takes three solid pointers and an EnumBooleanOp passed as its integer value. Nothing here
	/// checks that the pointers differ or are non-null.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsResultFromBooleanOp([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorSolidObject* a2, EnumBooleanOp a3);

	/// <summary>
	/// a6 and a7 are each marshalled as a single byte through U1, following the three positional
	/// doubles.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSimpleHelix([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, [MarshalAs(UnmanagedType.U1)] bool a6, [MarshalAs(UnmanagedType.U1)] bool a7);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSolidExtrusion([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, EnumTransformDirection2 a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSolidLoft([In] CaltanorSolidObject* ptr, [In] CaltanorContainerObject* a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSolidLoft2Faces([In] CaltanorSolidObject* ptr, [In] CaltanorFaceObject* a1, [In] CaltanorFaceObject* a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSolidPipe([In] CaltanorSolidObject* ptr, [In] CaltanorContainerObject* a1, double a2, double a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSolidProfileSweep([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, [In] CaltanorContainerObject* a3, [MarshalAs(UnmanagedType.U1)] bool a4, [MarshalAs(UnmanagedType.U1)] bool a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSolidRotation([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, [In] CaltanorLineObject* a3, double a4, EnumTransformDirection2 a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSolidSweep([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, [In] CaltanorContainerObject* a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSolidSweep3D([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, [In] CaltanorContainerObject* a3);

	/// <summary>
	/// The matrix pointer is followed by a separate uint, and nothing here ties the two together or
	/// checks one against the other.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsSolidTransformedLoft([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, [In] CaltanorMatrixObject* a3, uint a4);

	/// <summary>
	/// Eight unnamed doubles in a row (a3 to a10), then two one-byte bools. Argument order is the
	/// only thing matching them to the native parameters.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineAsVariableHelix([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, [MarshalAs(UnmanagedType.U1)] bool a11, [MarshalAs(UnmanagedType.U1)] bool a12);

	/// <summary>
	/// No EntryPoint is given, so the C# name, spelling included, must stay identical to the export
	/// or the call fails to bind.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void DeleteOpenGLRessources([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// The C# name differs from the export CaltanorContainerObject_Destroy. Searching for the
	/// export name finds this method only through the EntryPoint string.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_Destroy")]
	internal static extern void DestroyNativeContainerWithContent([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Returns a float, matching SetBumpMappingParameter. Declaring it as double would read the
	/// native return value with the wrong width.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern float GetBumpMappingParameter([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// Returns a CaltanorContainerObject pointer, which can be passed to the Start, Next,
	/// CurrentObject and Size entries above, since they all take that type.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* GetNativeCaltanorEdgesContainer([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* GetNativeCaltanorFacesContainer([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* GetNativeCaltanorVerticesContainer([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// Pairs with SetOglShader below. Both exchange the same CaltanorOglShader pointer type.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorOglShader* GetOglShader([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetShaderTextureScale([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetSolidType([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetSolidVolume([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetTextureAngle([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetTextureCombine([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetTextureMode([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetTextureProjection([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// Returns a pointer into native memory. Dereferencing it reads the native struct directly, so
	/// the managed CALTANOR_POINT_STRUCT_REC layout must match the native one field for field.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CALTANOR_POINT_STRUCT_REC* GetTextureProjectionDir([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetTextureScaleX([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetTextureScaleY([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// Like GetTextureProjectionDir, this returns a raw CALTANOR_POINT_STRUCT_REC pointer rather
	/// than a copied value, and GetWmin below does the same.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CALTANOR_POINT_STRUCT_REC* GetWmax([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CALTANOR_POINT_STRUCT_REC* GetWmin([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// The return is read as one byte through U1. Without it, the default four-byte BOOL would also
	/// read upper bytes the native side may not clear.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool IsBoundaryCalculated([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool IsDisplayCalculated([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByAdvancedFillet([In] CaltanorSolidObject* ptr, [In] CaltanorContainerObject* a1, double a2, double a3);

	/// <summary>
	/// The suffix is the parameter count: ptr, a1, a2, a3 and a4 make five. C# picks this overload
	/// when a second CaltanorSolidObject pointer follows ptr. The four-parameter form binds to the
	/// unsuffixed export.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByAdvancedFillet_5")]
	internal static extern int ModifyByAdvancedFillet([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByBooleanOp([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, EnumBooleanOp a2);

	/// <summary>
	/// ModifyByBooleanOp_4 takes four parameters, against three in the plain form. The extra solid
	/// pointer after ptr is all that separates the two overloads.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByBooleanOp_4")]
	internal static extern int ModifyByBooleanOp([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorSolidObject* a2, EnumBooleanOp a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByChamferDistDist([In] CaltanorSolidObject* ptr, [In] CaltanorContainerObject* a1, [In] CaltanorFaceObject* a2, double a3, double a4);

	/// <summary>
	/// The suffix 6 counts ptr, a1, a2, a3, a4 and a5. Removing or adding a parameter without
	/// changing the suffix would bind the signature to the wrong export.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByChamferDistDist_6")]
	internal static extern int ModifyByChamferDistDist([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorContainerObject* a2, [In] CaltanorFaceObject* a3, double a4, double a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByChamferDistDistFace([In] CaltanorSolidObject* ptr, [In] CaltanorFaceObject* a1, double a2, double a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByChamferDistDistFace_5")]
	internal static extern int ModifyByChamferDistDistFace([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorFaceObject* a2, double a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByConicdrill([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, double a6);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByConicdrill_8")]
	internal static extern int ModifyByConicdrill([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2, [In] CaltanorContainerObject* a3, double a4, double a5, double a6, double a7);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByCounterbore([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, double a6, double a7, double a8);

	/// <summary>
	/// The suffix 10 counts ptr, three pointers and six doubles. The plain form has nine parameters
	/// and binds to the unsuffixed name.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByCounterbore_10")]
	internal static extern int ModifyByCounterbore([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2, [In] CaltanorContainerObject* a3, double a4, double a5, double a6, double a7, double a8, double a9);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByCountersink([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, double a6, double a7, double a8);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByCountersink_10")]
	internal static extern int ModifyByCountersink([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2, [In] CaltanorContainerObject* a3, double a4, double a5, double a6, double a7, double a8, double a9);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByCut([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorContainerObject* a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByCut_4")]
	internal static extern int ModifyByCut([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorSolidObject* a2, [In] CaltanorContainerObject* a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByDraftang([In] CaltanorSolidObject* ptr, [In] CaltanorFaceObject* a1, [In] CaltanorContainerObject* a2, double a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByDraftang_5")]
	internal static extern int ModifyByDraftang([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorFaceObject* a2, [In] CaltanorContainerObject* a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByDrill([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, double a6, double a7);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByDrill_9")]
	internal static extern int ModifyByDrill([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2, [In] CaltanorContainerObject* a3, double a4, double a5, double a6, double a7, double a8);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByExtrusionCut([In] CaltanorSolidObject* ptr, [In] CaltanorContainerObject* a1, double a2, EnumTransformDirection2 a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByExtrusionCut_5")]
	internal static extern int ModifyByExtrusionCut([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorContainerObject* a2, double a3, EnumTransformDirection2 a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByHole([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, double a6);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByHole_8")]
	internal static extern int ModifyByHole([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2, [In] CaltanorContainerObject* a3, double a4, double a5, double a6, double a7);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByHollow([In] CaltanorSolidObject* ptr, [In] CaltanorContainerObject* a1, double a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByHollow_4")]
	internal static extern int ModifyByHollow([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorContainerObject* a2, double a3);

	/// <summary>
	/// Both overloads already take a second solid. The _6 form adds a third solid before the three
	/// points, so the pattern is still one extra solid inserted after ptr.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByPlaneCut([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, [In] CaltanorPointObject* a4);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByPlaneCut_6")]
	internal static extern int ModifyByPlaneCut([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorSolidObject* a2, [In] CaltanorPointObject* a3, [In] CaltanorPointObject* a4, [In] CaltanorPointObject* a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByPocket([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByPocket_11")]
	internal static extern int ModifyByPocket([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2, [In] CaltanorContainerObject* a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyBySimpleFillet([In] CaltanorSolidObject* ptr, [In] CaltanorContainerObject* a1, double a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyBySimpleFillet_4")]
	internal static extern int ModifyBySimpleFillet([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorContainerObject* a2, double a3);

	/// <summary>
	/// No EntryPoint is given, so the C# name must keep exactly the export's spelling. Changing the
	/// spelling of this method name breaks binding.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyBySubstraction([In] CaltanorSolidObject* ptr, [In] CaltanorContainerObject* a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyBySubstraction_3")]
	internal static extern int ModifyBySubstraction([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorContainerObject* a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByThread([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByThread_11")]
	internal static extern int ModifyByThread([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2, [In] CaltanorContainerObject* a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10);

	/// <summary>
	/// a3 is a further solid taken as an input alongside the container and point. The _9 overload
	/// below therefore carries three solid pointers in all.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByToolsubtract([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, [In] CaltanorSolidObject* a3, [In] CaltanorPointObject* a4, double a5, double a6, double a7);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByToolsubtract_9")]
	internal static extern int ModifyByToolsubtract([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2, [In] CaltanorContainerObject* a3, [In] CaltanorSolidObject* a4, [In] CaltanorPointObject* a5, double a6, double a7, double a8);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByUcsCut([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByUcsCut_4")]
	internal static extern int ModifyByUcsCut([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorSolidObject* a2, [In] CaltanorUcsObject* a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByUndercut([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2, double a3, double a4, double a5, double a6, double a7);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByUndercut_9")]
	internal static extern int ModifyByUndercut([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorUcsObject* a2, [In] CaltanorContainerObject* a3, double a4, double a5, double a6, double a7, double a8);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ModifyByUnification([In] CaltanorSolidObject* ptr, [In] CaltanorContainerObject* a1);

	[DllImport("CALTANORInterface.dll", EntryPoint = "ModifyByUnification_3")]
	internal static extern int ModifyByUnification([In] CaltanorSolidObject* ptr, [In] CaltanorSolidObject* a1, [In] CaltanorContainerObject* a2);

	/// <summary>
	/// This count and the three that follow return uint. Casting a value above int.MaxValue to int
	/// in an unchecked context wraps it to a negative number.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern uint NrOfNormals([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint NrOfTexcoords([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint NrOfTriang([In] CaltanorSolidObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint NrOfVertices([In] CaltanorSolidObject* ptr);

	/// <summary>
	/// Takes a float, the same width that GetBumpMappingParameter returns.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetBumpMappingParameter([In] CaltanorSolidObject* ptr, float a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetOglShader([In] CaltanorSolidObject* ptr, [In] CaltanorOglShader* a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetShaderTextureScale([In] CaltanorSolidObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetTextureAngle([In] CaltanorSolidObject* ptr, double a1);

	/// <summary>
	/// The setter takes EnumCombineType while GetTextureCombine returns int, so reading the value
	/// back needs a cast to the enum. The same split holds for texture mode and projection.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetTextureCombine([In] CaltanorSolidObject* ptr, EnumCombineType a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetTextureMode([In] CaltanorSolidObject* ptr, EnumTextureType a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetTextureProjection([In] CaltanorSolidObject* ptr, EnumProjectionType a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetTextureScaleX([In] CaltanorSolidObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetTextureScaleY([In] CaltanorSolidObject* ptr, double a1);

	/// <summary>
	/// Uses EnumTransformDirection, a different type from the EnumTransformDirection2 used by the
	/// extrusion and rotation entries. The two aren't interchangeable without a cast.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int TransformTransformSolidWithPointer([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	/// <summary>
	/// The suffix 4 counts ptr, a1, a2 and a3. Here the extra solid comes after the UCS pointer
	/// rather than right after ptr.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "TransformTransformSolidWithPointer_4")]
	internal static extern int TransformTransformSolidWithPointer([In] CaltanorSolidObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorSolidObject* a2, EnumTransformDirection a3);

	/// <summary>
	/// The @ prefix lets the C# keyword serve as the method name. With no EntryPoint, this binds to
	/// the export named delete, the same export OperatorDelete.operatordelete binds to.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void @delete([In] void* ptr);

	/// <summary>
	/// Binds to the export named new, the same export OperatorDelete.operatornew binds to. The uint
	/// argument means a negative int can't be passed without an explicit cast.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void* @new(uint a0);
}
