using System.Windows.Forms;

namespace F
{
    /// <summary>
    /// Base of the plug-in's own forms; A gives the form the frame of its layout mode.
    /// </summary>
    public class BaseForm : Form
    {
        protected void A(FormLayoutMode mode)
        {
            switch (mode)
            {
                case FormLayoutMode.Dialog:
                    FormBorderStyle = FormBorderStyle.FixedDialog;
                    MaximizeBox = false;
                    MinimizeBox = false;
                    ShowInTaskbar = false;
                    StartPosition = FormStartPosition.CenterParent;
                    break;
            }
        }
    }
}
