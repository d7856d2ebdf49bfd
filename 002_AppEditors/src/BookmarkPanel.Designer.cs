using App.Text;

namespace App.Editors
{
    partial class BookmarkPanel
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ToolStrip = new System.Windows.Forms.ToolStrip();
            this.m_ButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.m_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_TreeViewBookmark = new F.ActivatorTreeView();
            this.m_RichTextBoxInfo = new System.Windows.Forms.RichTextBox();
            this.m_ToolStrip.SuspendLayout();
            this.m_SplitContainer.Panel1.SuspendLayout();
            this.m_SplitContainer.Panel2.SuspendLayout();
            this.m_SplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ToolStrip
            // 
            this.m_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ButtonRefresh});
            this.m_ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ToolStrip.Name = Strings.Text7();
            this.m_ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_ToolStrip.Size = new System.Drawing.Size(630, 25);
            this.m_ToolStrip.TabIndex = 0;
            this.m_ToolStrip.Text = Strings.Text37();
            // 
            // m_ButtonRefresh
            // 
            this.m_ButtonRefresh.Image = UiResources.BitmapResource3();
            this.m_ButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ButtonRefresh.Name = Strings.Text18();
            this.m_ButtonRefresh.Size = new System.Drawing.Size(81, 22);
            this.m_ButtonRefresh.Text = Strings.Text59();
            this.m_ButtonRefresh.Click += new System.EventHandler(this.m_ButtonRefresh_Click);
            // 
            // m_SplitContainer
            // 
            this.m_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainer.Location = new System.Drawing.Point(0, 25);
            this.m_SplitContainer.Name = Strings.Text60();
            // 
            // m_SplitContainer.Panel1
            // 
            this.m_SplitContainer.Panel1.Controls.Add(this.m_TreeViewBookmark);
            // 
            // m_SplitContainer.Panel2
            // 
            this.m_SplitContainer.Panel2.Controls.Add(this.m_RichTextBoxInfo);
            this.m_SplitContainer.Size = new System.Drawing.Size(630, 349);
            this.m_SplitContainer.SplitterDistance = 249;
            this.m_SplitContainer.TabIndex = 1;
            // 
            // m_TreeViewBookmark
            // 
            this.m_TreeViewBookmark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TreeViewBookmark.Font = new System.Drawing.Font(Strings.Text61(), 8.25F);
            this.m_TreeViewBookmark.Location = new System.Drawing.Point(0, 0);
            this.m_TreeViewBookmark.A(false);
            this.m_TreeViewBookmark.Name = Strings.Text62();
            this.m_TreeViewBookmark.Size = new System.Drawing.Size(249, 349);
            this.m_TreeViewBookmark.TabIndex = 0;
            // 
            // m_RichTextBoxInfo
            // 
            this.m_RichTextBoxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxInfo.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxInfo.Name = Strings.Text63();
            this.m_RichTextBoxInfo.Size = new System.Drawing.Size(377, 349);
            this.m_RichTextBoxInfo.TabIndex = 0;
            this.m_RichTextBoxInfo.Text = Strings.Text64();
            // 
            // BookmarkPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_SplitContainer);
            this.Controls.Add(this.m_ToolStrip);
            this.Name = Strings.Text65();
            this.Size = new System.Drawing.Size(630, 374);
            this.m_ToolStrip.ResumeLayout(false);
            this.m_ToolStrip.PerformLayout();
            this.m_SplitContainer.Panel1.ResumeLayout(false);
            this.m_SplitContainer.Panel2.ResumeLayout(false);
            this.m_SplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip m_ToolStrip;
        private System.Windows.Forms.ToolStripButton m_ButtonRefresh;
        private System.Windows.Forms.SplitContainer m_SplitContainer;
        private F.ActivatorTreeView m_TreeViewBookmark;
        private System.Windows.Forms.RichTextBox m_RichTextBoxInfo;
    }
}
