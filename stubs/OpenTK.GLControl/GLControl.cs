// Plain stand-in for OpenTK's GLControl: NuGet serves OpenTK 2.0.0, which lacks it, and does not
// serve the OpenTK.GLControl package. It is a WinForms UserControl whose native window gets an
// OpenGL context through OpenTK 2.0's public platform API, on X11 under Mono and on Windows, with
// only the members this project calls.
using System;
using System.Reflection;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        IGraphicsContext m_context;
        IWindowInfo m_windowInfo;
        bool m_vsync;

        public GLControl()
        {
            // GL draws the whole surface itself, so WinForms does not erase it first.
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            m_vsync = true;
        }

        /// <summary>The context exists from handle creation until the handle is destroyed.</summary>
        public IGraphicsContext Context
        {
            get { return m_context; }
        }

        public IWindowInfo WindowInfo
        {
            get { return m_windowInfo; }
        }

        public bool VSync
        {
            get { return m_vsync; }
            set
            {
                m_vsync = value;
                if (m_context != null)
                {
                    MakeCurrent();
                    m_context.SwapInterval = value ? 1 : 0;
                }
            }
        }

        public void MakeCurrent()
        {
            m_context.MakeCurrent(m_windowInfo);
        }

        public void SwapBuffers()
        {
            m_context.SwapBuffers();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            m_windowInfo = CreateWindowInfo(Handle);
            var context = new GraphicsContext(GraphicsMode.Default, m_windowInfo);
            context.MakeCurrent(m_windowInfo);
            context.LoadAll();
            m_context = context;
            VSync = m_vsync;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (m_context != null)
            {
                m_context.Dispose();
                m_context = null;
            }
            if (m_windowInfo != null)
            {
                m_windowInfo.Dispose();
                m_windowInfo = null;
            }
            base.OnHandleDestroyed(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // The drawable follows the window's new size.
            if (m_context != null)
                m_context.Update(m_windowInfo);
            base.OnResize(e);
        }

        static IWindowInfo CreateWindowInfo(IntPtr handle)
        {
            // Mono's WinForms on X11 keeps its display, screen and root window in XplatUIX11.
            Type x11 = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms");
            if (x11 == null)
                return Utilities.CreateWindowsWindowInfo(handle);

            const BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
            IntPtr display = (IntPtr)x11.GetField("DisplayHandle", flags).GetValue(null);
            IntPtr root = (IntPtr)x11.GetField("RootWindow", flags).GetValue(null);
            int screen = (int)x11.GetField("ScreenNo", flags).GetValue(null);
            return Utilities.CreateX11WindowInfo(display, screen, handle, root, IntPtr.Zero);
        }
    }
}
