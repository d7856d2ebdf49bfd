using App.Text;

namespace App.Editors
{
    partial class DocumentViewer
    {
        #region Component Designer generated code

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentViewer));
            this.m_TabControl = new System.Windows.Forms.TabControl();
            this.m_TabPageBookmark = new System.Windows.Forms.TabPage();
            this.m_SessionTextBox = new System.Windows.Forms.RichTextBox();
            this.m_ToolStrip = new System.Windows.Forms.ToolStrip();
            this.m_DropDownButtonLinks = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_TabPageCategories = new System.Windows.Forms.TabPage();
            this.m_BookmarkIcon = new BookmarkPanel();
            this.m_TabControl.SuspendLayout();
            this.m_TabPageBookmark.SuspendLayout();
            this.m_ToolStrip.SuspendLayout();
            this.m_TabPageCategories.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TabControl
            // 
            resources.ApplyResources(this.m_TabControl, Strings.Text34());
            this.m_TabControl.Controls.Add(this.m_TabPageBookmark);
            this.m_TabControl.Controls.Add(this.m_TabPageCategories);
            this.m_TabControl.Multiline = true;
            this.m_TabControl.Name = Strings.Text34();
            this.m_TabControl.SelectedIndex = 0;
            // 
            // m_TabPageBookmark
            // 
            this.m_TabPageBookmark.Controls.Add(this.m_SessionTextBox);
            this.m_TabPageBookmark.Controls.Add(this.m_ToolStrip);
            resources.ApplyResources(this.m_TabPageBookmark, Strings.Text35());
            this.m_TabPageBookmark.Name = Strings.Text35();
            this.m_TabPageBookmark.UseVisualStyleBackColor = true;
            // 
            // m_SessionTextBox
            // 
            this.m_SessionTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.m_SessionTextBox, Strings.Text36());
            this.m_SessionTextBox.Name = Strings.Text36();
            this.m_SessionTextBox.ReadOnly = true;
            // 
            // m_ToolStrip
            // 
            this.m_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_DropDownButtonLinks});
            resources.ApplyResources(this.m_ToolStrip, Strings.Text37());
            this.m_ToolStrip.Name = Strings.Text37();
            this.m_ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // m_DropDownButtonLinks
            // 
            this.m_DropDownButtonLinks.Image = UiResources.BitmapResource18();
            resources.ApplyResources(this.m_DropDownButtonLinks, Strings.Text38());
            this.m_DropDownButtonLinks.Name = Strings.Text38();
            this.m_DropDownButtonLinks.DropDownOpening += new System.EventHandler(this.m_DropDownButtonLinks_DropDownOpening);
            // 
            // m_TabPageCategories
            // 
            this.m_TabPageCategories.Controls.Add(this.m_BookmarkIcon);
            resources.ApplyResources(this.m_TabPageCategories, Strings.Text39());
            this.m_TabPageCategories.Name = Strings.Text39();
            this.m_TabPageCategories.UseVisualStyleBackColor = true;
            // 
            // m_BookmarkIcon
            // 
            resources.ApplyResources(this.m_BookmarkIcon, Strings.Text40());
            this.m_BookmarkIcon.Name = Strings.Text40();
            // 
            // DocumentViewer
            // 
            resources.ApplyResources(this, Strings.Text15());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_TabControl);
            this.Name = Strings.Text41();
            this.m_TabControl.ResumeLayout(false);
            this.m_TabPageBookmark.ResumeLayout(false);
            this.m_TabPageBookmark.PerformLayout();
            this.m_ToolStrip.ResumeLayout(false);
            this.m_ToolStrip.PerformLayout();
            this.m_TabPageCategories.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl m_TabControl;
        private System.Windows.Forms.TabPage m_TabPageBookmark;
        private System.Windows.Forms.RichTextBox m_SessionTextBox;
        private System.Windows.Forms.ToolStrip m_ToolStrip;
        private System.Windows.Forms.TabPage m_TabPageCategories;
        private BookmarkPanel m_BookmarkIcon;
        private System.Windows.Forms.ToolStripDropDownButton m_DropDownButtonLinks;
    }
}
