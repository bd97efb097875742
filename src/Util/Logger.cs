using System;
using System.Diagnostics;
using System.IO;

namespace Gartatia.Util.Logger
{
    public enum Severity
    {
        Error,
        Exception,
        Info,
        Information,
        Success,
        Trace,
        Warn,
        Warning
    }

    /// <summary>
    /// Writes each message, with a timestamp and its severity, to Rebounder.log in the application folder and
    /// to System.Diagnostics.Trace.
    /// </summary>
    public class Logger
    {
        public static readonly Logger Log = new Logger();

        private readonly string _fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rebounder.log");

        /// <summary>
        /// With no args the format is written as it is, so a message holding braces (an exception text) is safe.
        /// </summary>
        public void Write(Severity severity, string format, params object[] args)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}", DateTime.Now, severity,
                args == null || args.Length == 0 ? format : string.Format(format, args));
            lock (this)
            {
                File.AppendAllText(_fileName, line + Environment.NewLine);
            }
            Trace.WriteLine(line);
        }
    }
}
