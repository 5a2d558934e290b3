using System.Runtime.InteropServices;


namespace CaltanorWindowDotNet
{
	unsafe class NativeMethods
	{
        [DllImport("USER32.DLL", ExactSpelling = true)]
        public static extern unsafe int SendMessageW(HWND__* hWnd, uint msg, uint wParam, int lParam);
		[DllImport("USER32.DLL", ExactSpelling=true)]
		public static extern unsafe int UpdateWindow(HWND__* param0);

        [DllImport("USER32.DLL", ExactSpelling = true)]
        public static extern unsafe int MoveWindow(HWND__* hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint);

        [DllImport("USER32.DLL", ExactSpelling = true)]
        public static extern unsafe int ShowWindow(HWND__* hWnd, int nCmdShow);
    }
}
