/*
 * A form base class that turns itself into a shell application desktop toolbar, reserving a strip
 * along one edge of the primary monitor. Subclasses choose the behaviour through mustRegister,
 * edge and percentageSize. OnLoad calls RegisterBar, which sizes the form, registers it with a
 * callback message and then positions it through appbarProcessMessage (query, set, move). Later,
 * the shell's callback with wParam 1 and any resize after registration run the positioning again.
 * OnClosed calls RegisterBar a second time; because the bar is registered by then, that call sends
 * the remove request.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;

namespace TeltaZo
{
    #region Interop-Structures


    /// <summary>
    /// http://msdn.microsoft.com/en-us/library/windows/desktop/bb773173(v=vs.85).aspx
    /// </summary>
    public class AppBar : XtraForm
    {

        /// <summary>
        /// Sides of the Screen, the Appbar can be docked to
        /// </summary>
        public enum Edge
        {
            /// <summary>
            /// Nowehere
            /// </summary>
            None = -1,
            /// <summary>
            /// Left
            /// </summary>
            Left = 0,


            /// <summary>
            /// Top
            /// </summary>
             Top = 1,

            /// <summary>
            /// Right
            /// </summary>
             Right = 2,

            /// <summary>
            /// Bottom
            /// </summary>
            Bottom = 3,
        }
        #endregion

        #region Imports



        /// <summary>
        /// Screen rectangle in pixels; the sequential layout matches the native structure so it can
        /// be passed inside APPBARDATA.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/bb773172(v=vs.85).aspx
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        struct APPBARDATA
        {
            /// <summary>
            /// Must hold the marshaled size of the structure before each call; RegisterBar and
            /// appbarProcessMessage both set it.
            /// </summary>
            public int cbSize;
            public IntPtr hWnd;
            /// <summary>
            /// Read only with the register request; it names the message the shell sends back to
            /// this window.
            /// </summary>
            public int uCallbackMessage;
            /// <summary>
            /// Read with the query and set requests; appbarProcessMessage fills it from the edge
            /// property.
            /// </summary>
            public int uEdge;
            public RECT rc;
            public IntPtr lParam;
        }

        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/bb762432(v=vs.85).aspx
        /// </summary>
        enum AppBarMessage
        {
            ABM_NEW = 0,
            ABM_REMOVE = 1,
            ABM_QUERYPOS = 2,
            ABM_SETPOS = 3,
            ABM_GETSTATE = 4,
            ABM_GETTASKBARPOS = 5,
            ABM_ACTIVATE = 6,
            ABM_GETAUTOHIDEBAR = 7,
            ABM_SETAUTOHIDEBAR = 8,
            ABM_WINDOWPOSCHANGED = 9,
            ABM_SETSTATE = 10,
        }

        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/bb762542(v=vs.85).aspx
        /// </summary>
        enum AppBarEdge
        {
            ABE_LEFT = 0,
            ABE_TOP = 1,
            ABE_RIGHT = 2,
            ABE_BOTTOM = 3,
        }

        [DllImport("SHELL32", CallingConvention = CallingConvention.StdCall)]
        static extern uint SHAppBarMessage(int dwMessage, ref APPBARDATA pData);
        [DllImport("User32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool MoveWindow(IntPtr handle, int x, int y, int width, int height, bool redraw);
        [DllImport("USER32")]
        static extern int GetSystemMetrics(int Which);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern int RegisterWindowMessage(string msg);

        #endregion


        /// <summary>
        /// Decides whether RegisterBar registers or removes the bar, and lets OnResize reposition
        /// only while registered.
        /// </summary>
        private bool _fBarRegistered = false;
        /// <summary>
        /// Message id from RegisterWindowMessage; WndProc compares incoming messages against it to
        /// spot shell notifications.
        /// </summary>
        private int _hMessage;

        public AppBar()
        {
        }

       

        /// <summary>
        /// Register this form as a new Appbar, which will reserve some space on a
        /// side of the desktop
        /// </summary>

        public void RegisterBar()
        {

            // Forms that are not app bars are neither resized nor registered.
            if (!mustRegister)
                return;

            if (Edge.None == this.edge)
                return;



            // The thickness is a fraction of the primary monitor; for example, 1920 pixels wide
            // with percentageSize 0.1 gives Width 192, and the int cast truncates any fraction.
            switch (this.edge)
            {
                case Edge.Left:
                case Edge.Right:
                    this.Width = (int)(SystemInformation.PrimaryMonitorSize.Width * this.percentageSize);
                    break;
                case Edge.Top:
                case Edge.Bottom:
                    this.Height = (int)(SystemInformation.PrimaryMonitorSize.Height * this.percentageSize);
                    break;
            }

            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = Marshal.SizeOf(abd);
            abd.hWnd = this.Handle;
            // Acts as a toggle: the first call registers, and a call made while registered removes
            // the bar instead.
            if (!_fBarRegistered)
            {
                _hMessage = RegisterWindowMessage("AppBarMessage");
                abd.uCallbackMessage = _hMessage;

                uint ret = SHAppBarMessage((int)AppBarMessage.ABM_NEW, ref abd);
                _fBarRegistered = true;

                // The new bar is placed at once, so the space is reserved without waiting for a
                // notification.
                appbarProcessMessage();
               
                return;
            }

            // Reached from OnClosed; it frees the reserved strip and clears the flag.
            uint retx = SHAppBarMessage((int)AppBarMessage.ABM_REMOVE, ref abd);
            _fBarRegistered = false;
        }



        /// <summary>
        /// Move and set the position of the Appbar, according to the edge to which it should 
        /// be anchored.
        /// </summary>
        /// <remarks>
        /// Code taken from MSDN Magazine, Aug 2000, Vol 15 No. 8, p 30 http://msdn.microsoft.com/en-us/magazine/cc163429.aspx#S5
        /// </remarks>
        private void appbarProcessMessage()
        {

            if (!mustRegister)
                return;

            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = Marshal.SizeOf(abd);
            abd.hWnd = this.Handle;
            // Edge values equal the shell edge numbers (Left 0, Top 1, Right 2, Bottom 3), so a
            // direct cast is enough.
            abd.uEdge = (int)this.edge;

            // The proposed rectangle spans the whole other dimension of the primary monitor; for
            // Right with a 1920x1080 monitor and Width 192, rc is left 1728, top 0, right 1920,
            // bottom 1080.
            if ((Edge.Left == this.edge) || (Edge.Right == this.edge))
            {
                int iWidth = this.Width;
                abd.rc.top = 0;
                abd.rc.bottom = SystemInformation.PrimaryMonitorSize.Height;
                if (Edge.Left == this.edge)
                {
                    abd.rc.left = 0;
                    abd.rc.right = iWidth;
                }
                else
                {
                    abd.rc.right = SystemInformation.PrimaryMonitorSize.Width;
                    abd.rc.left = abd.rc.right - iWidth;
                }
            }
            else
            {
                int iHeight = this.Height;
                abd.rc.left = 0;
                abd.rc.right = SystemInformation.PrimaryMonitorSize.Width;
                if (Edge.Top == this.edge)
                {
                    abd.rc.top = 0;
                    abd.rc.bottom = iHeight;
                }
                else
                {
                    abd.rc.bottom = SystemInformation.PrimaryMonitorSize.Height;
                    abd.rc.top = abd.rc.bottom - iHeight;
                }
            }

            // Pre-query positio so that the OS can make adjustments as 
            // neccessary based on other appbars' will

            uint retx = SHAppBarMessage((int)AppBarMessage.ABM_QUERYPOS, ref abd);

            // After the query the shell may have moved the edges to avoid other bars. Only the
            // inner side is rebuilt from the form's size, so the thickness is kept; for example,
            // Left moved to 60 gives right 60+192=252.
            switch (this.edge)
            {
                case Edge.Left:
                    abd.rc.right = abd.rc.left + this.Width;
                    break;
                case Edge.Right:
                    abd.rc.left = abd.rc.right - this.Width;
                    break;
                case Edge.Top:
                    abd.rc.bottom = abd.rc.top + this.Height;
                    break;
                case Edge.Bottom:
                    abd.rc.top = abd.rc.bottom - this.Height;
                    break;
            }

            // The set request can adjust rc again, so MoveWindow uses the rectangle as it comes
            // back from this call.
            uint rety = SHAppBarMessage((int)AppBarMessage.ABM_SETPOS, ref abd);
            bool mbret = MoveWindow(abd.hWnd, abd.rc.left, abd.rc.top, abd.rc.right - abd.rc.left, abd.rc.bottom - abd.rc.top, true);

        }

        /// <summary>
        /// Window procedure, intersting the APPBArMessage message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {


            // Without app bar behaviour, every message goes straight to the base window procedure.
            if (!mustRegister)
            {
                base.WndProc(ref m);

                return;
            }

            // Only the registered callback message is inspected, and then only its notification
            // code in wParam.
            if (m.Msg == _hMessage)
            {
                IntPtr param;
                param = m.WParam;

                if (param.ToInt32() == 1) // ABN_POSCHANGED
                {
                    appbarProcessMessage();
                }

            }
            // Every message, including the callback, still reaches the base procedure.
            base.WndProc(ref m);
        }
        #region Window management

        protected override CreateParams CreateParams
        {
            get
            {

                if (!mustRegister)
                {
                    return base.CreateParams;
                }

                CreateParams createParams = base.CreateParams;
                // Two style bits are removed from the base window style while the rest are kept.
                createParams.Style &= ~0x00C00000;
                createParams.Style &= ~0x00040000;
                // The extended style is replaced with this single flag rather than combined with
                // the base value.
                createParams.ExStyle = 0x00000080;

                return createParams;
            }
        }

        /// <summary>
        /// Registration happens after base loading, when the form already has a window handle to
        /// pass to the shell.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.RegisterBar();

        }

        /// <summary>
        /// The second RegisterBar call removes the bar; if loading returned early because of
        /// mustRegister or Edge.None, this call returns early for the same reason.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            this.RegisterBar();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The Width or Height set in RegisterBar fires a resize before registration; this
            // check keeps that resize from being positioned early.
            if (!_fBarRegistered)
                return;



            this.appbarProcessMessage();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Return if the window should be an AppBar. 
        /// </summary>
        public virtual bool mustRegister { get { return true; } }

        /// <summary>
        /// Returns the context the window should be registered into
        /// </summary>
        protected virtual AppBar.Edge edge { get { return AppBar.Edge.Left; } }

        /// <summary>
        /// Returns the size of the appbar to the screen size, from 0 to 1.
        /// </summary>
        protected virtual double percentageSize { get { return 0.0; } }



        #endregion

    }
}
