using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through OperatorDelete (CALTANORInterface.dll).
internal unsafe partial class OperatorDelete
{
	[DllImport("CALTANORInterface.dll", EntryPoint = "delete")]
	internal static extern void operatordelete([In] void* ptr);

	[DllImport("CALTANORInterface.dll", EntryPoint = "new")]
	internal static extern void* operatornew(uint a0);
}
