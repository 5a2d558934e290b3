/*
 * Creates a visible child window of the native class "CaltanorStructEditWindow" in a given parent,
 * and exposes only resizing and a size message. Creating the handle triggers OnHandleChange, which
 * caches the raw window pointer that Resize and Refresh use. This wrapper raises no events, and
 * every message reaches base.WndProc for default handling.
 */
using System;
using System.Windows.Forms;
using GarraTro;


namespace CaltanorWindowDotNet
{

    public class CaltanorStructEditWindow : NativeWindow
    {
        private CaltanorApplicationDataDotNet m_CaltanorAppData;
        private unsafe HWND__* m_WindowHandle;
        private IntPtr m_ParentHandle;
        private bool m_IsInit;

        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected unsafe override void OnHandleChange()
        {
            m_WindowHandle = (HWND__*)this.Handle.ToPointer();
        }

        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 78)
            {
                IntPtr h = m.LParam;
                h.ToInt32();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// m_IsInit is true only if CreateHandle succeeds. Otherwise the exception text is shown,
        /// and the object is still returned without a handle.
        /// </summary>
        public CaltanorStructEditWindow(IntPtr parentHandle, CaltanorApplicationDataDotNet appData, int left, int top, int width, int height, long hInst)
        {
            m_IsInit = false;
            m_CaltanorAppData = appData;
            m_ParentHandle = parentHandle;
            //Initialize Window  
            CreateParams cp = new CreateParams();
            cp.Caption = "";
            cp.ClassName = "CaltanorStructEditWindow";
            cp.X = left;
            cp.Y = top;
            cp.Height = height;
            cp.Width = width;
            cp.Parent = m_ParentHandle;
            cp.Style = (int)WindowStyle.WS_VISIBLE | (int)WindowStyle.WS_CHILD;
            try
            {
                CreateHandle(cp);
                m_IsInit = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        public unsafe int Resize(int left, int top, int width, int height)
        {
            // Repainting is off during the move; ShowWindow with SW_SHOW and UpdateWindow then
            // paint once at the new bounds. Returns 0 whatever the calls report.
            NativeMethods.MoveWindow(m_WindowHandle, left, top, width, height, 0);
            NativeMethods.ShowWindow(m_WindowHandle, 5);
            NativeMethods.UpdateWindow(m_WindowHandle);
            return 0;
        }


        public unsafe int Refresh()
        {
            // Sends WM_SIZE (5) with both parameters zero and always returns 0.
            NativeMethods.SendMessageW(m_WindowHandle, 5, 0U, 0);
            return 0;
        }

    }
}
