/*
 * Declares the engine calls for container, point and coordinate-system records in
 * CALTANORInterface.dll, along with its exports named new and delete. Every record call takes the
 * record's address as its first argument, ptr, and each Construct call returns a pointer of the
 * same record type. The geometry and transform calls return an int from the engine, and the axis
 * and scale getters return doubles. All arguments are raw addresses, numbers or enums, so nothing
 * is converted on the way, and the default calling convention applies because none is named.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through cs (CALTANORInterface.dll).
internal unsafe partial class cs
{
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* C_Construct([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void C_Destruct([In] CaltanorContainerObject* ptr);

	/// <summary>
	/// The export named delete is mapped to the C# name Delete and accepts any address as void*.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "delete")]
	internal static extern void Delete([In] void* ptr);

	/// <summary>
	/// Because new is a C# keyword, EntryPoint maps the export named new to New; the call returns
	/// untyped memory as void*.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "new")]
	internal static extern void* New(uint a0);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorPointObject* P_Construct([In] CaltanorPointObject* ptr);

	/// <summary>
	/// The 2D form takes two doubles and the 3D form three; every P_DefineAs call takes a
	/// coordinate-system record, a1, right after the point.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPnt2D([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, double a2, double a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPnt3D([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, double a2, double a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntBetween([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3);

	/// <summary>
	/// Takes a whole container record as its source rather than single geometry records.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntCGravity([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorContainerObject* a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntEnd([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorGeoObject* a2, CsObjectsEnum.EnumCoordPosition a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntHor([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntInt([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorGeoObject* a2, [In] CaltanorGeoObject* a3, CsObjectsEnum.EnumCoordPosition a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntMid([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorGeoObject* a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntOnArc([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorArcObject* a2, double a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntOnLine([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorLineObject* a2, CsObjectsEnum.EnumCoordPosition a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntPolar([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntProjected([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorLineObject* a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntRel([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntRelXY([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DefineAsPntVer([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3);

	/// <summary>
	/// P_Destruct, like C_Destruct and U_Destruct, returns nothing, unlike the Construct call of
	/// the same record, which hands back a pointer.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void P_Destruct([In] CaltanorPointObject* ptr);

	/// <summary>
	/// The display type is read as a 16-bit ushort, but P_Set_DisplayType takes a byte, so a read
	/// value above 255 loses its high byte if written back; for example, 300 becomes 44.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern ushort P_DisplayType([In] CaltanorPointObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_DrawPnt([In] CaltanorPointObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* P_PositionInfo([In] CaltanorPointObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_SetBoundary([In] CaltanorPointObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void P_Set_DisplayType([In] CaltanorPointObject* ptr, byte a1);

	/// <summary>
	/// This overload binds to the export P_Transform, and the four-argument one below binds to
	/// P_Transform_4, because one export name carries one signature; C# picks between them by
	/// argument count.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int P_Transform([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, CsObjectsEnum.EnumTransformDirection a2);

	[DllImport("CALTANORInterface.dll", EntryPoint = "P_Transform_4")]
	internal static extern int P_Transform([In] CaltanorPointObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, CsObjectsEnum.EnumTransformDirection a3);

	/// <summary>
	/// P_X, P_Y and P_Z are separate calls, so reading all three axes takes three crossings into
	/// the engine.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern double P_X([In] CaltanorPointObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double P_Y([In] CaltanorPointObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double P_Z([In] CaltanorPointObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorUcsObject* U_Construct([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int U_DefineAsUcs2D([In] CaltanorUcsObject* ptr, [In] CaltanorUcsObject* a1, double a2, double a3, double a4, double a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int U_DefineAsUcs3D([In] CaltanorUcsObject* ptr, [In] CaltanorUcsObject* a1, double a2, double a3, double a4, double a5, double a6, double a7);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int U_DefineAsUcsOn2Lines([In] CaltanorUcsObject* ptr, [In] CaltanorLineObject* a1, CsObjectsEnum.EnumEntPosition a2, [In] CaltanorLineObject* a3, CsObjectsEnum.EnumEntPosition a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int U_DefineAsUcsOn3Points([In] CaltanorUcsObject* ptr, [In] CaltanorPointObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int U_DefineAsUcsOnPoint([In] CaltanorUcsObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void U_Destruct([In] CaltanorUcsObject* ptr);

	/// <summary>
	/// Same widths as the point pair: the read is a ushort and the write is a byte.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern ushort U_DisplayType([In] CaltanorUcsObject* ptr);

	/// <summary>
	/// The four matrix getters return a bare double* into memory outside the managed heap. It is
	/// read in place, and the signature carries no length, so the count of doubles to read has to
	/// come from the engine's own definition.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern double* U_GLInvMatrix([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double* U_GLTransMatrix([In] CaltanorUcsObject* ptr);

	/// <summary>
	/// U_ModifyByTranslation and U_ModifyByRotation both take three doubles after the record.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int U_ModifyByTranslation([In] CaltanorUcsObject* ptr, double a1, double a2, double a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorContainerObject* U_PositionInfo([In] CaltanorUcsObject* ptr);

	/// <summary>
	/// U_Reset and U_Update return void, so unlike the Define and Modify calls they report no
	/// result code.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void U_Reset([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int U_SetBoundary([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void U_Set_DisplayType([In] CaltanorUcsObject* ptr, byte a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double* U_TransMatrix([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int U_Transform([In] CaltanorUcsObject* ptr, [In] CaltanorUcsObject* a1, CsObjectsEnum.EnumTransformDirection a2);

	/// <summary>
	/// Bound to the export U_Transform_4; here the extra argument a2 is a second coordinate-system
	/// record, where the point overload takes a point.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "U_Transform_4")]
	internal static extern int U_Transform([In] CaltanorUcsObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorUcsObject* a2, CsObjectsEnum.EnumTransformDirection a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double U_UcsScale([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void U_Update([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double U_X([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double U_Y([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double U_Z([In] CaltanorUcsObject* ptr);

	/// <summary>
	/// U_InvMatrix is a separate export from U_GLInvMatrix, and its double* is read the same way as
	/// the other matrix getters.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern double* U_InvMatrix([In] CaltanorUcsObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int U_ModifyByRotation([In] CaltanorUcsObject* ptr, double a1, double a2, double a3);
}
