/*
 * Binds engine exports to static extern methods whose parameters and returns are only raw
 * pointers, numbers, enums or one-byte bools, so a call hands over addresses and plain values and
 * managed code then works directly on memory the engine holds. Each call takes the native object
 * it acts on as its first pointer, followed by plain values. Several exports are bound under two
 * C# names, so the same native routine runs whichever name is called. Overloaded C# methods reach
 * distinct exports that carry a numeric suffix, and the two release routines named free come from
 * different modules.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through NativeMethods (CALTANORInterface.dll).
internal unsafe partial class NativeMethods
{
	/// <summary>
	/// The C# name differs from the export name. The enum goes across as its underlying integer,
	/// and a2 is unsigned, so an int of -1 cast into it arrives as 4294967295.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_Append")]
	internal static extern void AddCaltanorContainer([In] CaltanorContainerObject* ptr, [In] CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* a1, uint a2, EnumContainerPosition a3);

	/// <summary>
	/// With no EntryPoint the runtime looks for an export spelled exactly like the method name, so
	/// renaming this method, or any other binding without EntryPoint, makes the first call throw
	/// EntryPointNotFoundException.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int AddCaltanorTableObjectRow([In] CaltanorTableObject* ptr);

	/// <summary>
	/// Bound to the same export as GetNoOfMembers further down, so both names run identical native
	/// code; keep the two signatures in step when changing either.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aef")]
	internal static extern int CaltanorContainerObjectCountF([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Bound to the same export as FirstMemberCaltanorContainer. It returns nothing, so its only
	/// effect is on the native state behind ptr.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aeg")]
	internal static extern void CaltanorContainerObjectF([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Bound to the same export as NextMemberCaltanorContainer. Like the call above, it reports
	/// nothing back and acts only through ptr.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aeh")]
	internal static extern void CaltanorContainerObjectIncrementF([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Bound to the same export as GetPointerCurrentMember. The untyped void* must be cast by the
	/// caller to the member type the container really holds; a wrong cast reads the memory with the
	/// wrong layout and nothing checks it.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aei")]
	internal static extern void* CaltanorContainerObjectNextF([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// The export named delete is also bound as DeleteCaltanorContainerObject, so passing a
	/// container here as void* runs the same routine.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "delete")]
	internal static extern void CaltanorDeleteF([In] void* ptr);

	/// <summary>
	/// The export named new is bound again as New with a uint argument. The bits are the same
	/// either way: 16 arrives identically, while -1 here carries the same 32-bit pattern as
	/// 4294967295 there.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "new")]
	internal static extern void* CaltanorNewF(int a0);

	/// <summary>
	/// U1 reads a single byte: 0 becomes false and any other value true. Without it the default
	/// bool marshalling would read a four-byte BOOL.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CaltanorOglShaderDefinitionBinormalCoordsUsageF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorOglShaderDefinitionCleanupF([In] CaltanorOglShaderDefinition* ptr);

	/// <summary>
	/// Cleanup and Destruct are separate exports with identical signatures, so the compiler cannot
	/// catch calling one where the other is meant.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorOglShaderDefinitionDestructF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float CaltanorOglShaderDefinitionDrawingOrderF([In] CaltanorOglShaderDefinition* ptr);

	/// <summary>
	/// The returned pointer is the only result; nothing is copied into managed memory.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorOglShaderDefinition* CaltanorOglShaderDefinitionF([In] CaltanorOglShaderDefinition* ptr);

	/// <summary>
	/// The result is a container pointer, so it feeds the count, first, next and current-member
	/// bindings. The same holds for the other shader-definition calls below that return
	/// CaltanorContainerObject*.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* CaltanorOglShaderDefinitionFragmentShadersF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* CaltanorOglShaderDefinitionGeometryShadersF([In] CaltanorOglShaderDefinition* ptr);

	/// <summary>
	/// a1 is unsigned 32-bit; an int argument must be cast, and negative values wrap, so -1 arrives
	/// as 4294967295.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorOglShaderDefinitionInitRenderingF([In] CaltanorOglShaderDefinition* ptr, uint a1);

	/// <summary>
	/// Like the other bool returns here, this is read as one byte through U1.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CaltanorOglShaderDefinitionIsInternalF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CaltanorOglShaderDefinitionIsValidF([In] CaltanorOglShaderDefinition* ptr);

	/// <summary>
	/// The count is unsigned. Converting it to int in an unchecked context wraps any value above
	/// 2147483647 to a negative number.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern uint CaltanorOglShaderDefinitionNumPassesF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* CaltanorOglShaderDefinitionParametersF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* CaltanorOglShaderDefinitionProgramsF([In] CaltanorOglShaderDefinition* ptr);

	/// <summary>
	/// The int status is passed back raw; its values carry whatever meaning the engine gives them,
	/// and no exception is raised on failure.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorOglShaderDefinitionReBuildF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* CaltanorOglShaderDefinitionShaderInstancesF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CaltanorOglShaderDefinitionTangentCoordsUsageF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CaltanorOglShaderDefinitionTexCoordsUsageF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float CaltanorOglShaderDefinitionTextureGenerationAngleF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float CaltanorOglShaderDefinitionTextureGenerationScaleXF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float CaltanorOglShaderDefinitionTextureGenerationScaleYF([In] CaltanorOglShaderDefinition* ptr);

	/// <summary>
	/// The projection type comes back as a bare int, not an enum, so callers compare raw integer
	/// values.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorOglShaderDefinitionTextureProjectionTypeF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* CaltanorOglShaderDefinitionVertexShadersF([In] CaltanorOglShaderDefinition* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CaltanorUiButtonObjectActivatedF([In] CaltanorUiButtonObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiButtonObjectDeleteOpenGLRessourcesF([In] CaltanorUiButtonObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiButtonObjectDestructF([In] CaltanorUiButtonObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorUiButtonObject* CaltanorUiButtonObjectF([In] CaltanorUiButtonObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorUiButtonObjectMaskF([In] CaltanorUiButtonObject* ptr);

	/// <summary>
	/// U1 sends the bool as one byte: true as 1 and false as 0.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiButtonObjectSetActivatedF([In] CaltanorUiButtonObject* ptr, [MarshalAs(UnmanagedType.U1)] bool a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorUiButtonObjectTypeF([In] CaltanorUiButtonObject* ptr);

	/// <summary>
	/// Only the address is marshalled. The point struct is read in place, so its fields show native
	/// memory at the moment each one is read.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CALTANOR_POINT_STRUCT_REC* CaltanorUiControlObjectBdryCenterPointF([In] CaltanorUiControlObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiControlObjectDeleteOpenGLRessourcesF([In] CaltanorUiControlObject* ptr);

	/// <summary>
	/// Sizes and coordinates on UI controls are 16-bit unsigned, from 0 to 65535.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern ushort CaltanorUiControlObjectHeightF([In] CaltanorUiControlObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiControlObjectResetF([In] CaltanorUiControlObject* ptr);

	/// <summary>
	/// An int cast to ushort wraps in an unchecked context: 70000 becomes 70000 - 65536 = 4464. In
	/// a checked context the cast throws OverflowException instead. The same holds for the width,
	/// X, Y and Z setters.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiControlObjectSetHeightF([In] CaltanorUiControlObject* ptr, ushort a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiControlObjectSetWidthF([In] CaltanorUiControlObject* ptr, ushort a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiControlObjectSetXF([In] CaltanorUiControlObject* ptr, ushort a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiControlObjectSetYF([In] CaltanorUiControlObject* ptr, ushort a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiControlObjectSetZF([In] CaltanorUiControlObject* ptr, ushort a1);

	/// <summary>
	/// The control type is returned as a raw int, like the button type and mask above.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorUiControlObjectTypeF([In] CaltanorUiControlObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern ushort CaltanorUiControlObjectWidthF([In] CaltanorUiControlObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern ushort CaltanorUiControlObjectXF([In] CaltanorUiControlObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern ushort CaltanorUiControlObjectYF([In] CaltanorUiControlObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern ushort CaltanorUiControlObjectZF([In] CaltanorUiControlObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiImageObjectDeleteOpenGLRessourcesF([In] CaltanorUiImageObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiImageObjectDestructF([In] CaltanorUiImageObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorUiImageObject* CaltanorUiImageObjectF([In] CaltanorUiImageObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorUiImageObjectMaskF([In] CaltanorUiImageObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorUiTextObjectDestructF([In] CaltanorUiTextObject* ptr);

	/// <summary>
	/// Takes the text object and a font pointer, and returns a text-object pointer.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorUiTextObject* CaltanorUiTextObjectF([In] CaltanorUiTextObject* ptr, [In] CaltanorFontObject* a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorVertexObjectDestructF([In] CaltanorVertexObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int ClearCaltanorTableObject([In] CaltanorTableObject* ptr);

	/// <summary>
	/// Like most matrix calls here, the only sign of the outcome is the int result.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CombineCaltanorMatrixObjects([In] CaltanorMatrixObject* ptr, [In] CaltanorMatrixObject* a1);

	/// <summary>
	/// The C# name differs from the export name.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_CaltanorContainerObject")]
	internal static extern CaltanorContainerObject* CreateCaltanorContainerObject([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorMatrixObject* CreateCaltanorMatrixObject([In] CaltanorMatrixObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorMeshObject* CreateCaltanorMeshObject([In] CaltanorMeshObject* ptr, [In] CaltanorModellerInterface* a1);

	/// <summary>
	/// Native exports cannot be overloaded, so the three-argument overload below binds a separate
	/// export whose suffix matches its parameter count: ptr, a1 and a2.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorTableObject* CreateCaltanorTableObject([In] CaltanorTableObject* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "CreateCaltanorTableObject_3")]
	internal static extern CaltanorTableObject* CreateCaltanorTableObject([In] CaltanorTableObject* ptr, int a1, int a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CreateMatrixCopy([In] CaltanorMatrixObject* ptr, [In] CaltanorMatrixObject* a1);

	/// <summary>
	/// The two ints travel as plain 32-bit values; nothing here checks their range.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineCaltanorTableObjectDirect([In] CaltanorTableObject* ptr, int a1, int a2);

	/// <summary>
	/// Takes the column definitions as a container pointer, the same type GetCaltanorTableColDefs
	/// returns.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int DefineCaltanorTableObjectFromColumns([In] CaltanorTableObject* ptr, [In] CaltanorContainerObject* a1);

	/// <summary>
	/// Shares the delete export with CaltanorDeleteF; the typed pointer reaches the same routine
	/// that one gets as void*.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "delete")]
	internal static extern void DeleteCaltanorContainerObject([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// The Delete and Destroy bindings for each type are separate exports with identical
	/// signatures, so the compiler cannot catch one being used where the other is meant.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void DeleteCaltanorMatrixObject([In] CaltanorMatrixObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DeleteCaltanorMeshFacetObject([In] CaltanorMeshFacetObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DeleteCaltanorMeshObject([In] CaltanorMeshObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DeleteCaltanorMeshVertexObject([In] CaltanorMeshVertexObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DeleteCaltanorRawSymObject([In] CaltanorRawSymObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DeleteCaltanorTableObject([In] CaltanorTableObject* ptr);

	/// <summary>
	/// Bound to a differently named export; unlike the Destroy bindings below, it needs its
	/// EntryPoint.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorContainerObject_Destroy")]
	internal static extern void DestroyCaltanorContainerObject([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DestroyCaltanorMatrixObject([In] CaltanorMatrixObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DestroyCaltanorMeshFacetObject([In] CaltanorMeshFacetObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DestroyCaltanorMeshObject([In] CaltanorMeshObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DestroyCaltanorMeshVertexObject([In] CaltanorMeshVertexObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DestroyCaltanorRawSymObject([In] CaltanorRawSymObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DestroyCaltanorTableObject([In] CaltanorTableObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DrawCaltanorMeshFacet([In] CaltanorMeshFacetObject* ptr);

	/// <summary>
	/// The float travels as a 32-bit value, so a double argument must be narrowed by the caller.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int DrawCaltanorMeshVertex([In] CaltanorMeshVertexObject* ptr, float a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int DrawVertexF([In] CaltanorVertexObject* ptr, float a1);

	/// <summary>
	/// Bound to the same export as CaltanorContainerObjectF near the top.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aeg")]
	internal static extern void FirstMemberCaltanorContainer([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Standard C free from msvcrt: it takes only pointers from that runtime's own allocation
	/// functions, and a null pointer does nothing. Memory from the engine's new must not be passed
	/// here.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "free")]
	internal static extern void Free([In] void* ptr);

	/// <summary>
	/// The matrix getters return doubles by value, so each call reads the current native value
	/// afresh.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetCaltanorMatrixDx([In] CaltanorMatrixObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetCaltanorMatrixDy([In] CaltanorMatrixObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetCaltanorMatrixDz([In] CaltanorMatrixObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetCaltanorMatrixXScale([In] CaltanorMatrixObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetCaltanorMatrixYScale([In] CaltanorMatrixObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetCaltanorMatrixZScale([In] CaltanorMatrixObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* GetCaltanorMeshFacets([In] CaltanorMeshObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetCaltanorMeshType([In] CaltanorMeshObject* ptr);

	/// <summary>
	/// The returned pointer carries no length. Indexing it in unsafe code has no bounds check, so
	/// the limit must come from a separately obtained count.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern double* GetCaltanorMeshVertexArray([In] CaltanorMeshObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* GetCaltanorMeshVertices([In] CaltanorMeshObject* ptr);

	/// <summary>
	/// Returns the address of a point struct, read in place like the one from the control center
	/// point.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CALTANOR_POINT_STRUCT_REC* GetCaltanorMeshWmax([In] CaltanorMeshObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CALTANOR_POINT_STRUCT_REC* GetCaltanorMeshWmin([In] CaltanorMeshObject* ptr);

	/// <summary>
	/// Element, facet and vertex counts are unsigned 32-bit; converting them to int wraps any value
	/// above 2147483647.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern uint GetCaltanorNrOfMeshElements([In] CaltanorMeshObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint GetCaltanorNrOfMeshFacets([In] CaltanorMeshObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint GetCaltanorNrOfMeshVertices([In] CaltanorMeshObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* GetCaltanorTableColDefs([In] CaltanorTableObject* ptr);

	/// <summary>
	/// Columns and rows come back as signed ints, unlike the unsigned mesh counts.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetCaltanorTableObjectCols([In] CaltanorTableObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetCaltanorTableObjectRows([In] CaltanorTableObject* ptr);

	/// <summary>
	/// Bound to the same export as CaltanorContainerObjectCountF.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aef")]
	internal static extern int GetNoOfMembers([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// Bound to the same export as CaltanorContainerObjectNextF; the void* result needs the same
	/// careful cast.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aei")]
	internal static extern void* GetPointerCurrentMember([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int MirrowCaltanorMatrixAt3DLine([In] CaltanorMatrixObject* ptr, [In] CaltanorLineObject* a1);

	/// <summary>
	/// Same export as CaltanorNewF, declared here with a uint size.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "new")]
	internal static extern void* New(uint a0);

	/// <summary>
	/// Bound to the same export as CaltanorContainerObjectIncrementF.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "aeh")]
	internal static extern void NextMemberCaltanorContainer([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void ResetCaltanorMatrixObject([In] CaltanorMatrixObject* ptr);

	/// <summary>
	/// The line is passed by pointer and the angle as a double.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int RotateCaltanorMatrixAbout3DLine([In] CaltanorMatrixObject* ptr, [In] CaltanorLineObject* a1, double a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int RotateCaltanorMatrixAboutXAxis([In] CaltanorMatrixObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int RotateCaltanorMatrixAboutYAxis([In] CaltanorMatrixObject* ptr, double a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int RotateCaltanorMatrixAboutZAxis([In] CaltanorMatrixObject* ptr, double a1);

	/// <summary>
	/// A point pointer followed by three doubles; the order of a2, a3 and a4 is the only thing
	/// telling them apart.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int ScaleCaltanorMatrix([In] CaltanorMatrixObject* ptr, [In] CaltanorPointObject* a1, double a2, double a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int SetCaltanorMeshBoundary([In] CaltanorMeshObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int SetRawSymBoundary([In] CaltanorRawSymObject* ptr);

	/// <summary>
	/// Native exports cannot be overloaded, so the four-argument form below binds the export whose
	/// suffix matches its parameter count.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int TransformCaltanorMeshWrapper([In] CaltanorMeshObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "TransformCaltanorMeshWrapper_4")]
	internal static extern int TransformCaltanorMeshWrapper([In] CaltanorMeshObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorMeshObject* a2, EnumTransformDirection a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int TransformCaltanorRawSymWrapper([In] CaltanorRawSymObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	/// <summary>
	/// Same scheme as the mesh transform: the suffix matches the four parameters, and the direction
	/// enum goes across as its underlying integer.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "TransformCaltanorRawSymWrapper_4")]
	internal static extern int TransformCaltanorRawSymWrapper([In] CaltanorRawSymObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorRawSymObject* a2, EnumTransformDirection a3);

	/// <summary>
	/// Despite the entity name, this takes a matrix pointer and three doubles.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int TranslateCaltanorEntityByDelta([In] CaltanorMatrixObject* ptr, double a1, double a2, double a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int TruncateCaltanorTableObject([In] CaltanorTableObject* ptr);

	/// <summary>
	/// A different function from Free: this one is the export named free in the engine module, not
	/// the msvcrt one. Choose the routine that matches the allocator that produced the
	/// glyph-metrics buffer.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void free([In] _GLYPHMETRICSFLOAT* ptr);
}
