/*
 * Declares P/Invoke bindings into CALTANORInterface.dll for an arrow object that native code
 * reaches only through a raw pointer, so every call needs an unsafe context. Each binding takes
 * that object pointer first. The two Transform overloads differ only in their argument lists, and
 * that list decides which export runs.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through CaltanorArrowObjectDllWrapper (CALTANORInterface.dll).
public unsafe partial class CaltanorArrowObjectDllWrapper
{
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorArrowObjectDllWrapper.CaltanorArrowObject* CaltanorArrowObject_CaltanorArrowObject([In] CaltanorArrowObjectDllWrapper.CaltanorArrowObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorArrowObject_DefineAsArrowOn2Points([In] CaltanorArrowObjectDllWrapper.CaltanorArrowObject* ptr, [In] void* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, double a4, sbyte a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorArrowObject_SetBoundary([In] CaltanorArrowObjectDllWrapper.CaltanorArrowObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorArrowObject_Transform([In] CaltanorArrowObjectDllWrapper.CaltanorArrowObject* ptr, [In] void* a1, CaltanorArrowObjectDllWrapper.EnumTransformDirection a2);

	/// <summary>
	/// This overload adds a second arrow pointer, a2, and goes to CaltanorArrowObject_Transform_4
	/// through EntryPoint. Without EntryPoint, both overloads would bind the export
	/// CaltanorArrowObject_Transform.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "CaltanorArrowObject_Transform_4")]
	internal static extern int CaltanorArrowObject_Transform([In] CaltanorArrowObjectDllWrapper.CaltanorArrowObject* ptr, [In] void* a1, [In] CaltanorArrowObjectDllWrapper.CaltanorArrowObject* a2, CaltanorArrowObjectDllWrapper.EnumTransformDirection a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorArrowObject_destructor([In] CaltanorArrowObjectDllWrapper.CaltanorArrowObject* ptr);
}
