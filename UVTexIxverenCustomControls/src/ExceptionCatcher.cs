using System;
using System.Threading;
using System.Windows.Forms;

namespace UVTexIxveren
{
    /// <summary>
    /// While it lives, exceptions that reach the message loop or leave a thread are written to
    /// TextLogFile instead of ending the host process.
    /// </summary>
    public sealed class ExceptionCatcher : IDisposable
    {
        bool m_disposed;

        public ExceptionCatcher()
        {
            Application.ThreadException += ThreadException;
            AppDomain.CurrentDomain.UnhandledException += UnhandledException;
        }

        public void Dispose()
        {
            if (m_disposed)
                return;
            m_disposed = true;
            Application.ThreadException -= ThreadException;
            AppDomain.CurrentDomain.UnhandledException -= UnhandledException;
        }

        static void ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            TextLogFile.AppendException(e.Exception);
        }

        static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            TextLogFile.AppendException(e.ExceptionObject);
        }
    }
}
