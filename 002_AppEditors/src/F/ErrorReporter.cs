using System;
using System.Windows.Forms;

namespace F
{
    /// <summary>
    /// Shows a failure to the user: the caller's message followed by the exception's.
    /// </summary>
    public static class ErrorReporter
    {
        public static void A(Control owner, string message, Exception exception)
        {
            MessageBox.Show(owner, message + Environment.NewLine + exception.Message, B.AppInfo.GetInstance().GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
