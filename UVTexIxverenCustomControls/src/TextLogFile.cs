using System;
using System.IO;
using DotNetEx.String;

namespace UVTexIxveren
{
    /// <summary>
    /// Appends time-stamped lines to the plug-in's log file in the user's local application data.
    /// </summary>
    public static class TextLogFile
    {
        static readonly object s_lock = new object();

        public static string FilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UVTexIxveren", "UVTexIxveren.log"); }
        }

        public static void AppendLine(string text)
        {
            // Logging never throws into the caller; a log that cannot be written is skipped.
            try
            {
                lock (s_lock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    File.AppendAllText(FilePath, DateTime.Now.ToString("yyyyMMdd_HHmmss ") + text + Environment.NewLine);
                }
            }
            catch (Exception) { }
        }

        public static void AppendException(object exception)
        {
            var ex = exception as Exception;
            AppendLine(ex != null ? ex.ToNestedMultilineString() : Convert.ToString(exception));
        }
    }
}
