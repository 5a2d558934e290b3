/*
 * Binds two CALTANORInterface.dll exports for a column definition object held by raw pointer. No
 * EntryPoint is given, so each C# method name is the export name, and renaming a method breaks its
 * binding at the first call.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through CaltanorColumnDefObjectDllWrapper (CALTANORInterface.dll).
public unsafe partial class CaltanorColumnDefObjectDllWrapper
{
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* CaltanorColumnDefObject_CaltanorColumnDefObject([In] CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorColumnDefObject_destructor([In] CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* ptr);
}
