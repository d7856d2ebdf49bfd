using System;
using System.Drawing;
using System.Windows.Forms;

namespace F
{
    /// <summary>
    /// Lists the changed activators and asks Yes (the save callback runs), No or Cancel.
    /// </summary>
    public class UnsavedChangesDialog : BaseForm
    {
        private readonly TextBox listTextBox = new TextBox();
        private Action save;

        public UnsavedChangesDialog()
        {
            Button yesButton = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Location = new Point(75, 136) };
            Button noButton = new Button { Text = "No", DialogResult = DialogResult.No, Location = new Point(156, 136) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 136) };
            yesButton.Click += delegate { if (this.save != null) this.save(); };
            listTextBox.Multiline = true;
            listTextBox.ReadOnly = true;
            listTextBox.ScrollBars = ScrollBars.Vertical;
            listTextBox.SetBounds(12, 12, 300, 112);
            Text = B.AppInfo.GetInstance().GetTitle();
            ClientSize = new Size(324, 171);
            Controls.AddRange(new Control[] { listTextBox, yesButton, noButton, cancelButton });
            AcceptButton = yesButton;
            CancelButton = cancelButton;
            A(FormLayoutMode.Dialog);
        }

        /// <summary>Sets the list of changed items, one a line</summary>
        public void A(string items)
        {
            listTextBox.Text = items;
        }

        /// <summary>Sets what Yes runs before the dialog closes</summary>
        public void A(Action saveCallback)
        {
            this.save = saveCallback;
        }
    }
}
