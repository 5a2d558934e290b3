/*
 * Defines the notification data and a child-window wrapper for the native class
 * "CaltanorSdiWindow". FromMessage is the filter that this wrapper and
 * CaltanorEmbeddedWindowDotNet call from WndProc. It turns a WM_COMMAND whose low word is a
 * CaltanorWindowNotificationType value into event data, reading the result string from the shared
 * application data at that moment. The wrapper creates its window on construction and caches the
 * raw handle in OnHandleChange. It then sends commands, activation and size messages through
 * NativeMethods using that handle.
 */
using System;
using System.Windows.Forms;
using GarraTro;


namespace CaltanorWindowDotNet
{
    /// <summary>
    /// Read-only once built: all three values are set in the constructor and exposed through
    /// getters only.
    /// </summary>
    public class CaltanorWindowNotificationEventArgs : EventArgs
    {
        private CaltanorWindowNotificationType m_NotificationType;
        private string m_StringInfo;
        private int m_IntInfo;

        public CaltanorWindowNotificationEventArgs(CaltanorWindowNotificationType notificationType, string stringInfo, int intInfo)
        {
            this.m_NotificationType = notificationType;
            this.m_StringInfo = stringInfo;
            this.m_IntInfo = intInfo;
        }

        public string StringInfo
        {
            get { return m_StringInfo; }
        }

        public int IntInfo
        {
            get { return m_IntInfo; }
        }

        public CaltanorWindowNotificationType NotificationType
        {
            get { return m_NotificationType; }
        }

        /// <summary>
        /// The engine posts its notifications to its window as WM_COMMAND with the notification id
        /// (CaltanorWindowNotificationType) and its number in lParam; null for any other message.
        /// </summary>
        internal static CaltanorWindowNotificationEventArgs FromMessage(Message m, CaltanorApplicationDataDotNet appData)
        {
            // WParam is cast to long before masking, so a 64-bit value is never converted straight
            // to int, which can throw. The mask keeps the low word; for example, wParam 0x00020005
            // gives id 5.
            int id = (int)((long)m.WParam & 0xFFFF);
            // A message other than WM_COMMAND (0x111), or an id not defined in the enum, yields
            // null, and the caller then raises no event.
            if (m.Msg != 0x111 || !Enum.IsDefined(typeof(CaltanorWindowNotificationType), id))
            {
                return null;
            }
            // StringInfo is whatever appData.ResultString holds when the message arrives. LParam
            // is truncated to its low 32 bits through the long cast.
            return new CaltanorWindowNotificationEventArgs((CaltanorWindowNotificationType)id, appData.ResultString, (int)(long)m.LParam);
        }
    }


    public class CaltanorSdiWindowDotNet : NativeWindow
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

        /// <summary>
        /// Raises CaltanorNotification for the engine's notifications, then lets the message go on.
        /// </summary>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Handlers run before base.WndProc, so they see the notification before default
            // processing, and the message is passed on in every case.
            CaltanorWindowNotificationEventArgs e = CaltanorWindowNotificationEventArgs.FromMessage(m, m_CaltanorAppData);
            if (e != null)
            {
                OnCaltanorNotification(e);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Creation failures are shown in a message box and swallowed, and m_IsInit then stays
        /// false. The parent handle is stored after creation, but cp.Parent uses the argument
        /// directly, so that order does not affect creation.
        /// </summary>
        public CaltanorSdiWindowDotNet(IntPtr parentHandle, CaltanorApplicationDataDotNet appData, int left, int top, int width, int height, long hInst)
        {
            m_IsInit = false;
            m_CaltanorAppData = appData;
            //Initialize Window  
            CreateParams cp = new CreateParams();
            cp.Caption = "";
            cp.ClassName = "CaltanorSdiWindow";
            cp.X = left;
            cp.Y = top;
            cp.Height = height;
            cp.Width = width;
            cp.Parent = parentHandle;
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
            m_ParentHandle = parentHandle;
        }

        public unsafe int Resize(int left, int top, int width, int height)
        {
            // MoveWindow is told not to repaint; ShowWindow with SW_SHOW (5) and UpdateWindow then
            // make the window visible and paint it once at the new bounds.
            NativeMethods.MoveWindow(m_WindowHandle, left, top, width, height, 0);
            NativeMethods.ShowWindow(m_WindowHandle, 5);
            NativeMethods.UpdateWindow(m_WindowHandle);
            return 0;
        }


        public unsafe int SetActive()
        {
            NativeMethods.SendMessageW(m_WindowHandle, 6, 1U, (int)m_WindowHandle);
            return 0;
        }


        public unsafe int Refresh()
        {
            // Sends WM_SIZE (5) with both parameters zero, that is, SIZE_RESTORED with a reported
            // size of 0 by 0. The result is ignored and 0 is returned.
            NativeMethods.SendMessageW(m_WindowHandle, 5, 0U, 0);
            return 0;
        }

        public unsafe int SendRalrenixCommandId(int command)
        {
            NativeMethods.SendMessageW(m_WindowHandle, 0x111, (uint)command, 0);
            return 0;
        }

        public unsafe int SendRalrenixCommandId(CaltanorWindowCommandType command)
        {
            NativeMethods.SendMessageW(m_WindowHandle, 0x111, (uint)command, 0);
            return 0;
        }

        public unsafe int SendRalrenixCommandString(string commandString)
        {
            // Setting CommandBuffer before the synchronous send puts the string into the shared
            // data before the window handles command 3806.
            m_CaltanorAppData.CommandBuffer = commandString;
            NativeMethods.SendMessageW(m_WindowHandle, 0x111, 3806U, 0);
            return 0;
        }


        public unsafe int StdWindowsMessage(uint msg, uint wParam, int lParam)
        {
            NativeMethods.SendMessageW(m_WindowHandle, msg, wParam, lParam);
            return 0;
        }

        public delegate void CaltanorWindowNotificationEventHandler(object sender, CaltanorWindowNotificationEventArgs e);

        /// <summary>
        /// This is called when the notification is received.
        /// </summary>
        public event CaltanorWindowNotificationEventHandler CaltanorNotification;

        protected void raise_CaltanorNotification(object sender, CaltanorWindowNotificationEventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate, even if
            // subscribers change on another thread.
            CaltanorWindowNotificationEventHandler handler = CaltanorNotification;
            if ((handler != null))
                handler(sender, e);
        }
        protected void OnCaltanorNotification(CaltanorWindowNotificationEventArgs e)
        {
            raise_CaltanorNotification(this, e);
        }

    }
}
