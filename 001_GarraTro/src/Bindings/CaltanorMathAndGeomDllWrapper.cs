using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through CaltanorMathAndGeomDllWrapper (CALTANORInterface.dll).
public unsafe partial class CaltanorMathAndGeomDllWrapper
{
	[DllImport("CALTANORInterface.dll")]
	internal static extern void @delete([In] void* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "new")]
	internal static extern void* new_(int a0);
}
