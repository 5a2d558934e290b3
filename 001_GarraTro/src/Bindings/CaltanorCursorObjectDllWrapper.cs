/*
 * Binds CALTANORInterface.dll exports for a cursor object held by raw pointer, and every binding
 * takes that cursor pointer first. The second constructor form and DefineOnTable also take a
 * CaltanorTableObject pointer followed by an int.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through CaltanorCursorObjectDllWrapper (CALTANORInterface.dll).
public unsafe partial class CaltanorCursorObjectDllWrapper
{
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorCursorObjectDllWrapper.CaltanorCursorObject* CaltanorCursorObject_CaltanorCursorObject([In] CaltanorCursorObjectDllWrapper.CaltanorCursorObject* ptr);

	/// <summary>
	/// Both constructor forms share one C# name, so EntryPoint sends this one to the export with
	/// the _3 suffix. Its table pointer and int are the same argument types DefineOnTable takes.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorCursorObject_CaltanorCursorObject_3")]
	internal static extern CaltanorCursorObjectDllWrapper.CaltanorCursorObject* CaltanorCursorObject_CaltanorCursorObject([In] CaltanorCursorObjectDllWrapper.CaltanorCursorObject* ptr, [In] CaltanorTableObject* a1, int a2);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCursorObject_DefineOnTable([In] CaltanorCursorObjectDllWrapper.CaltanorCursorObject* ptr, [In] CaltanorTableObject* a1, int a2);

	/// <summary>
	/// The sbyte* result comes back as a bare address, and the marshaller neither copies it nor
	/// frees it. No length comes back with it.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern sbyte* CaltanorCursorObject_GetCellValue([In] CaltanorCursorObjectDllWrapper.CaltanorCursorObject* ptr, int a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCursorObject_GetRowNumber([In] CaltanorCursorObjectDllWrapper.CaltanorCursorObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorCursorObject_Move([In] CaltanorCursorObjectDllWrapper.CaltanorCursorObject* ptr, int a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorCursorObject_destructor([In] CaltanorCursorObjectDllWrapper.CaltanorCursorObject* ptr);
}
