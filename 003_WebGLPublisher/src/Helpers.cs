/*
 * Declares the kernel32 functions that read and write INI files, and adds a UTF-8 pair on top of
 * the ANSI entry points. The Unicode pair passes .NET strings as UTF-16 and fills a StringBuilder.
 * The byte-array pair passes raw bytes, and the UTF-8 helpers encode or decode around them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices; 

namespace WebGL_Publisher
{
    internal class Helpers
    {
        /// <summary>
        /// nSize counts characters in the builder. The return value is the number of characters
        /// copied, not counting the terminator.
        /// </summary>
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, EntryPoint = "GetPrivateProfileStringW", SetLastError = true, ExactSpelling = true)]
        internal static extern int GetPrivateProfileString(String lpAppName, String lpKeyName, String lpDefault, StringBuilder lpReturnString, int nSize, string lpFilename);
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, EntryPoint = "WritePrivateProfileStringW", SetLastError = true, ExactSpelling = true)]
        internal static extern int WritePrivateProfileString(String lpAppName, String lpKeyName, String lpString, string lpFilename);

        /// <summary>
        /// These are declared with byte arrays instead of strings, so the marshaler passes the
        /// bytes as they are.
        /// </summary>
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "GetPrivateProfileStringA", SetLastError = true, ExactSpelling = true)]
        internal static extern int GetPrivateProfileByteArray(String lpAppName, String lpKeyName, String lpDefault, byte[] lpReturnString, int nSize, string lpFilename);
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "WritePrivateProfileStringA", SetLastError = true, ExactSpelling = true)]
        internal static extern int WritePrivateProfileByteArray(String lpAppName, String lpKeyName, byte[] lpString, string lpFilename);

        // Ansi version of the call GetPrivateProfileString() to a byte array
        // for the Utf-8 string encoding.
        internal static int GetPrivateProfileUtf8String(String lpAppName, String lpKeyName, String lpDefault, out String lpReturnString, string lpFilename)
        {
            // One byte less than the array is offered to the API, so the last byte stays zero and
            // the scan below always finds an end. A value that fills the offer (the API then
            // returns its size less one) is read again into an array twice as large; the first
            // offer is 100 bytes.
            int size = 50, copied;
            byte[] arr;
            do
            {
                size *= 2;
                arr = new byte[size + 1];
                copied = GetPrivateProfileByteArray(lpAppName, lpKeyName, lpDefault, arr, size, lpFilename);
            }
            while (copied == size - 1);
            int i;
            for (i = 0; i < arr.Length; i++)
            {
                if(arr[i] == 0)
                    break;
            }
            // Only the bytes before the first zero are decoded, and copied is returned as the API
            // reported it.
            lpReturnString= Encoding.UTF8.GetString(arr, 0, i);
            return copied;
        }

        internal static int WritePrivateProfileUtf8String(String lpAppName, String lpKeyName, String lpString, string lpFilename)
        {
            // The UTF-8 bytes go out through the same ANSI entry point family that
            // GetPrivateProfileUtf8String reads with, so a value read back decodes to the same
            // text. The API reads up to a zero byte, which ends the array.
            byte[] arr = Encoding.UTF8.GetBytes(lpString + "\0");
            return WritePrivateProfileByteArray(lpAppName, lpKeyName, arr, lpFilename);
        }


    }
}
