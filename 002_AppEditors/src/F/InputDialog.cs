using System.Windows.Forms;

namespace F
{
    /// <summary>
    /// Asks for one line of text; GetValue (also called A) gives what was typed.
    /// </summary>
    public class InputDialog : BaseForm
    {
        /// <summary>
        /// The caller sets the text with SetPrompt before showing the dialog.
        /// </summary>
        private readonly Label promptLabel = new Label();
        private readonly TextBox valueTextBox = new TextBox();

        public InputDialog()
        {
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(156, 64) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(237, 64) };
            promptLabel.SetBounds(12, 9, 300, 20);
            valueTextBox.SetBounds(12, 32, 300, 20);
            valueTextBox.Name = "valueTextBox";
            ClientSize = new System.Drawing.Size(324, 99);
            Controls.AddRange(new Control[] { promptLabel, valueTextBox, okButton, cancelButton });
            // Enter presses OK and Escape presses Cancel; each closes the dialog with that
            // button's result.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            A(FormLayoutMode.Dialog);
        }

        public void SetPrompt(string prompt)
        {
            promptLabel.Text = prompt;
        }

        public string GetValue()
        {
            return valueTextBox.Text;
        }

        /// <summary>
        /// Same as GetValue. Both give the box's text whichever button closed the dialog, so check
        /// the dialog result first.
        /// </summary>
        public string A()
        {
            return GetValue();
        }
    }
}
