using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Editors
{
    /// <summary>
    /// The plug-in's tool: bookmarks many home pages at once, one a line, skipping sites the
    /// registry already holds.
    /// </summary>
    public class BulkBookmarkForm : global::F.BaseForm
    {
        private readonly TextBox homePagesTextBox = new TextBox();

        public BulkBookmarkForm()
        {
            Button okButton = new Button { Text = "OK", Location = new Point(156, 236) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 236) };
            okButton.Click += delegate { AddBookmarks(homePagesTextBox.Lines); DialogResult = DialogResult.OK; };
            homePagesTextBox.Multiline = true;
            homePagesTextBox.ScrollBars = ScrollBars.Vertical;
            homePagesTextBox.SetBounds(12, 12, 300, 212);
            Text = UiResources.ToolName();
            ClientSize = new Size(324, 271);
            Controls.AddRange(new Control[] { homePagesTextBox, okButton, cancelButton });
            CancelButton = cancelButton;
            A(global::F.FormLayoutMode.Dialog);
        }

        /// <summary>Creates a bookmark activator for each new home page</summary>
        private static void AddBookmarks(string[] homePages)
        {
            foreach (string line in homePages)
            {
                string homePage = line.Trim();
                if (homePage.Length > 0 && !ActivatorRegistry.GetInstance().HasKey(homePage))
                {
                    ActivatorRegistry.GetInstance().CreateBookmark(homePage);
                }
            }
        }
    }
}
