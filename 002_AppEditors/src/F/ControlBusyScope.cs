using System;
using System.Windows.Forms;

namespace F
{
    /// <summary>Shows the wait cursor over a control until disposed</summary>
    public sealed class ControlBusyScope : IDisposable
    {
        private readonly Control control;
        private readonly Cursor cursor;

        public ControlBusyScope(Control control)
        {
            this.control = control;
            cursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            control.Cursor = cursor;
        }
    }
}
