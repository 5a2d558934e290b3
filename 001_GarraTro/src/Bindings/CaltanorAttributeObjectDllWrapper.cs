/*
 * Binds three CALTANORInterface.dll exports for an attribute object that is handled only by raw
 * pointer, so callers need an unsafe context.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through CaltanorAttributeObjectDllWrapper (CALTANORInterface.dll).
public unsafe partial class CaltanorAttributeObjectDllWrapper
{
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* CaltanorAttributeObject_CaltanorAttributeObject([In] CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* ptr);

	/// <summary>
	/// Both arguments have the same pointer type, so the compiler cannot catch ptr and a1 being
	/// swapped.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int CaltanorAttributeObject_CreateCopy([In] CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* ptr, [In] CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void CaltanorAttributeObject_destructor([In] CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* ptr);
}
