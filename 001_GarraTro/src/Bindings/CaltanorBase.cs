using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through CaltanorBase (CALTANORInterface.dll).
internal unsafe partial class CaltanorBase
{
	[DllImport("CALTANORInterface.dll")]
	internal static extern void @delete([In] void* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void* @new(uint a0);
}
