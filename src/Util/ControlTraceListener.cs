using System;
using System.Diagnostics;

using DevExpress.XtraEditors;

namespace Gartatia.Rebounder.Util
{
    /// <summary>
    /// Appends traced text to a memo, such as the Information panel's memoBar.
    /// </summary>
    public class ControlTraceListener : TraceListener
    {
        private readonly MemoEdit _memo;

        public ControlTraceListener(MemoEdit memo)
        {
            _memo = memo;
        }

        public override void Write(string message)
        {
            if (_memo.IsDisposed) return;
            // InvokeRequired is true only off the UI thread once the handle exists.
            if (_memo.InvokeRequired)
                _memo.BeginInvoke(new Action<string>(Write), message);
            else
                _memo.AppendText(message);
        }

        public override void WriteLine(string message)
        {
            Write(message + Environment.NewLine);
        }
    }
}
