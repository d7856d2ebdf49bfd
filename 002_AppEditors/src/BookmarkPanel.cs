/*
 * Pairs a tree view with an info box: one ItemImageCatalog is built at construction, given to the
 * tree view and reloaded by the refresh button.
 */
using System;

namespace App.Editors
{
    public partial class BookmarkPanel : System.Windows.Forms.UserControl
    {
        private ItemImageCatalog m_ItemSource;

        public BookmarkPanel()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates m_TreeViewBookmark.
            InternInitializeDataBind();
        }

        private void InternInitializeDataBind()
        {
            m_ItemSource = new ItemImageCatalog();
            m_TreeViewBookmark.A((F.IBookmarkProvider)m_ItemSource);
            m_TreeViewBookmark.A(new EventHandler(m_TreeViewBookmarkPartItemSource_DisplayInfo));
        }

        private void m_TreeViewBookmarkPartItemSource_DisplayInfo(object sender, EventArgs e)
        {
            // With zero or several entries, or one that is not a StepInfo, the box keeps its
            // previous text.
            if (m_TreeViewBookmark.B().Count != 1)
            {
                return;
            }
            f.StepInfo objBookmarkItem = m_TreeViewBookmark.B()[0].b() as f.StepInfo;
            if (objBookmarkItem != null)
            {
                m_RichTextBoxInfo.Text = objBookmarkItem.A();
            }
        }

        private void m_ButtonRefresh_Click(object sender, EventArgs e)
        {
            m_ItemSource.LoadItems();            
        }
    }
}
