/*
 * Declares the P/Invoke entry points. Four user32 calls take a raw HWND__ pointer. The remaining
 * calls go into CALTANORInterface.dll for native allocation and freeing, object construction and
 * destruction, dialogs, and log-file setup.
 */
using System.Runtime.InteropServices;


namespace CaltanorWindowDotNet
{
	unsafe class NativeMethods
	{
        /// <summary>
        /// ExactSpelling binds to the Unicode SendMessageW export with no name-suffix lookup. The
        /// call returns only after the target window has processed the message.
        /// </summary>
        [DllImport("USER32.DLL", ExactSpelling = true)]
        public static extern unsafe int SendMessageW(HWND__* hWnd, uint msg, uint wParam, int lParam);
		[DllImport("USER32.DLL", ExactSpelling=true)]
		public static extern unsafe int UpdateWindow(HWND__* hWnd);

        [DllImport("USER32.DLL", ExactSpelling = true)]
        public static extern unsafe int MoveWindow(HWND__* hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint);

        [DllImport("USER32.DLL", ExactSpelling = true)]
        public static extern unsafe int ShowWindow(HWND__* hWnd, int nCmdShow);

        /// <summary>
        /// Binds the DLL exports named "new" and "delete"; memory obtained from NativeNew is
        /// released with NativeDelete.
        /// </summary>
        [DllImport("CALTANORInterface.dll", EntryPoint = "new")]
        public static extern unsafe void* NativeNew(uint size);

        [DllImport("CALTANORInterface.dll", EntryPoint = "delete")]
        public static extern unsafe void NativeDelete(void* ptr);

        [DllImport("CALTANORInterface.dll")]
        public static extern unsafe CaltanorObjectAccess* ConstructCaltanorObjectAccess(CaltanorObjectAccess* objectAccess);

        [DllImport("CALTANORInterface.dll")]
        public static extern unsafe void DestructCaltanorObjectAccess(CaltanorObjectAccess* objectAccess);

        [DllImport("CALTANORInterface.dll")]
        public static extern unsafe CaltanorObjectReference* ConstructCaltanorObjectReference(CaltanorObjectReference* objectReference);

        [DllImport("CALTANORInterface.dll")]
        public static extern unsafe int CaltanorShowMdiAboutBoxExplicit(HWND__* parent, CaltanorApplicationDataTypeRec* appData);

        [DllImport("CALTANORInterface.dll")]
        public static extern unsafe int CaltanorShowMdiPropertySetupExplicit(HWND__* parent, CaltanorApplicationDataTypeRec* appData);

        /// <summary>
        /// MarshalAs U1 passes the bool as a single byte instead of the default four-byte Win32
        /// BOOL.
        /// </summary>
        [DllImport("CALTANORInterface.dll")]
        public static extern unsafe int CaltanorHandleLogFileOutputExplicit(CaltanorApplicationDataTypeRec* appData, [MarshalAs(UnmanagedType.U1)] bool useLogFile);
    }
}
