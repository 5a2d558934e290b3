/*
 * Binds the native calls that CaltanorWindowDotNet makes: detaching the console through kernel32,
 * the C runtime's malloc and free, and engine calls that start and end the application, fetch the
 * command table, step through the object name table and query object access. The application
 * record pointer from CaltanorInitApplication is the type that CaltanorExitApplication takes.
 */
using System.Runtime.InteropServices;

namespace CaltanorWindowDotNet
{
	// Engine entry points that CaltanorWindowDotNet calls through Module1 (CALTANORInterface.dll),
	// and the C runtime and Windows calls beside them.
	internal unsafe class Module1
	{
		[DllImport("kernel32.dll")]
		internal static extern int FreeConsole();

		/// <summary>
		/// size is a 64-bit ulong, matching the 64-bit pointer layout of the records; memory from
		/// malloc goes back through free.
		/// </summary>
		[DllImport("msvcrt.dll")]
		internal static extern void* malloc(ulong size);

		[DllImport("msvcrt.dll")]
		internal static extern void free(void* ptr);

		/// <summary>
		/// openConsole is marshalled as one byte, U1, rather than as the default four-byte Windows
		/// BOOL.
		/// </summary>
		[DllImport("CALTANORInterface.dll")]
		internal static extern CaltanorApplicationDataTypeRec* CaltanorInitApplication(void* hInst, sbyte* iniFileName, int startOptions, [MarshalAs(UnmanagedType.U1)] bool openConsole);

		[DllImport("CALTANORInterface.dll")]
		internal static extern void CaltanorExitApplication(CaltanorApplicationDataTypeRec* appData);

		/// <summary>
		/// Returns the table's first entry and fills commandCount through its pointer.
		/// </summary>
		[DllImport("CALTANORInterface.dll")]
		internal static extern CaltanorCommandDefRec* CaltanorGetCommandTable(int* commandCount);

		[DllImport("CALTANORInterface.dll", EntryPoint = "aeg")]
		internal static extern void CaltanorObjectNameTable_initIteration(CaltanorObjectNameTable* ptr);

		[DllImport("CALTANORInterface.dll", EntryPoint = "aef")]
		internal static extern uint CaltanorObjectNameTable_count(CaltanorObjectNameTable* ptr);

		[DllImport("CALTANORInterface.dll", EntryPoint = "aei")]
		internal static extern void* CaltanorObjectNameTable_current(CaltanorObjectNameTable* ptr);

		[DllImport("CALTANORInterface.dll", EntryPoint = "aeh")]
		internal static extern void CaltanorObjectNameTable_next(CaltanorObjectNameTable* ptr);

		[DllImport("CALTANORInterface.dll")]
		internal static extern int CaltanorObjectAccess_CaltanorCollectAllObjects(CaltanorObjectAccess* ptr);

		[DllImport("CALTANORInterface.dll")]
		internal static extern int CaltanorObjectAccess_CaltanorConnectWindow(CaltanorObjectAccess* ptr, HWND__* window);

		[DllImport("CALTANORInterface.dll")]
		internal static extern int CaltanorObjectAccess_CaltanorExtractCurrentObjectReference(CaltanorObjectAccess* ptr, CaltanorObjectReference* objectReference);
	}
}
