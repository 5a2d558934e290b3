/*
 * Static bridges from managed callers to three native dialog and logging routines, each taking the
 * native application-data record held by a CaltanorApplicationDataDotNet.
 */
using System;
using System.Runtime.InteropServices;
using GarraTro;

namespace CaltanorWindowDotNet
{
public class CaltanorWinHelpersDotNet
{
    public static unsafe int ShowInfoDialog(IntPtr parentWindowHandle, CaltanorApplicationDataDotNet appData)
    {
        // The native routine is called only when the record pointer is non-null. The window handle
        // is passed as an HWND, and 0 is returned whether or not the call happened.
        CaltanorApplicationDataTypeRec* nativeCaltanorAppData = appData.m_CaltanorAppData;

        if (nativeCaltanorAppData != null)
        {
            NativeMethods.CaltanorShowMdiAboutBoxExplicit((HWND__*)parentWindowHandle.ToPointer(), nativeCaltanorAppData);
        }

        return 0;
    }

    public static unsafe int ShowPropertiesDialog(IntPtr parentWindowHandle, CaltanorApplicationDataDotNet appData)
    {
        CaltanorApplicationDataTypeRec* nativeCaltanorAppData = appData.m_CaltanorAppData;

        if (nativeCaltanorAppData != null)
        {
            NativeMethods.CaltanorShowMdiPropertySetupExplicit((HWND__*)parentWindowHandle.ToPointer(), nativeCaltanorAppData);
        }

        return 0;
    }
    public static unsafe int HandleLogFileOutput(CaltanorApplicationDataDotNet appData, bool useLogFile)
    {
        CaltanorApplicationDataTypeRec* nativeCaltanorAppData = appData.m_CaltanorAppData;

        if (nativeCaltanorAppData != null)
        {
            // The bool flag goes to the native routine unchanged. As in the dialog helpers, a null
            // record skips the call and 0 still comes back.
            NativeMethods.CaltanorHandleLogFileOutputExplicit(nativeCaltanorAppData, useLogFile);
        }

        return 0;
    }
}
}
