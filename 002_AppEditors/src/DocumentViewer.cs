/*
 * Shows the text from a DocumentModel in a read-only box; each time the links drop-down opens, the
 * box's current text is parsed into entries, one menu item each, and clicking an item raises
 * EntrySelected.
 */
using System;
using System.Windows.Forms;

namespace App.Editors
{
    public partial class DocumentViewer : UserControl
    {
        private a.DocumentModel m_BookmarkItem;
        public event EventHandler EntrySelected;

        public DocumentViewer()
        {
            InitializeComponent();
        }

        public void LoadDocument(a.DocumentModel a_BookmarkItem)
        {
            m_BookmarkItem = a_BookmarkItem;
            RefreshText();
        }

        public void RefreshText()
        {
            // LoadDocument must come first, since it alone sets m_BookmarkItem.
            m_SessionTextBox.Text = m_BookmarkItem.G();
        }

        private void m_DropDownButtonLinks_DropDownOpening(object sender, EventArgs e)
        {
            using (F.ControlBusyScope objWaitCursor = new F.ControlBusyScope(this))
            {
                // Cleared first so items from an earlier opening do not pile up.
                m_DropDownButtonLinks.DropDownItems.Clear();

                E.TextEntryParser objLinkCollection = new E.TextEntryParser(m_SessionTextBox.Text);
                foreach (E.ParsedEntry objUrlLink in objLinkCollection.A())
                {
                    ToolStripMenuItem objMenuItemLink = new ToolStripMenuItem(objUrlLink.A());
                    objMenuItemLink.Click += m_MenuItemLinks_Click;
                    // The shared click handler finds its entry through Tag.
                    objMenuItemLink.Tag = objUrlLink;
                    m_DropDownButtonLinks.DropDownItems.Add(objMenuItemLink);
                }
            }
        }

        private void m_MenuItemLinks_Click(object sender, EventArgs e)
        {
            E.ParsedEntry objUrlLink = ((ToolStripItem)sender).Tag as E.ParsedEntry;
            if (objUrlLink != null && EntrySelected != null)
            {
                // The sender passed is the entry's B(), not this control; with no subscribers
                // nothing happens.
                EntrySelected(objUrlLink.B(), EventArgs.Empty);
            }
        }
    }
}
