using App.Text;

namespace App.Editors
{
    partial class CategoryEditor
    {
        #region Component Designer generated code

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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryEditor));
            this.m_ToolStripConfig = new System.Windows.Forms.ToolStrip();
            this.m_ButtonSave = new System.Windows.Forms.ToolStripButton();
            this.m_ButtonRevert = new System.Windows.Forms.ToolStripButton();
            this.m_ButtonActions = new System.Windows.Forms.ToolStripButton();
            this.m_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_ListBoxUnion2 = new F.CategoryListBox(this.components);
            this.m_ListBoxUnion4 = new F.CategoryListBox(this.components);
            this.m_ToolStripMain = new System.Windows.Forms.ToolStrip();
            this.m_LabelMain = new System.Windows.Forms.ToolStripLabel();
            this.m_ToolStripAdditional = new System.Windows.Forms.ToolStrip();
            this.m_LabelAdditional = new System.Windows.Forms.ToolStripLabel();
            this.m_ListBoxUnion3 = new F.CategoryListBox(this.components);
            this.m_ToolStripExtern = new System.Windows.Forms.ToolStrip();
            this.m_LabelExtern = new System.Windows.Forms.ToolStripLabel();
            this.m_ListBoxUnion1 = new F.CategoryListBox(this.components);
            this.m_ToolStripActions = new System.Windows.Forms.ToolStrip();
            this.m_ButtonPrev = new System.Windows.Forms.ToolStripButton();
            this.m_ButtonNext = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripConfig.SuspendLayout();
            this.m_SplitContainer.Panel1.SuspendLayout();
            this.m_SplitContainer.Panel2.SuspendLayout();
            this.m_SplitContainer.SuspendLayout();
            this.m_ToolStripMain.SuspendLayout();
            this.m_ToolStripAdditional.SuspendLayout();
            this.m_ToolStripExtern.SuspendLayout();
            this.m_ToolStripActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ToolStripConfig
            // 
            this.m_ToolStripConfig.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStripConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ButtonSave,
            this.m_ButtonRevert,
            this.m_ButtonActions});
            resources.ApplyResources(this.m_ToolStripConfig, Strings.Text7());
            this.m_ToolStripConfig.Name = Strings.Text7();
            // 
            // m_ButtonSave
            // 
            this.m_ButtonSave.Image = UiResources.BitmapResource12();
            resources.ApplyResources(this.m_ButtonSave, Strings.Text8());
            this.m_ButtonSave.Name = Strings.Text8();
            this.m_ButtonSave.Click += new System.EventHandler(this.m_ButtonSave_Click);
            // 
            // m_ButtonRevert
            // 
            this.m_ButtonRevert.Image = UiResources.BitmapResource3();
            resources.ApplyResources(this.m_ButtonRevert, Strings.Text18());
            this.m_ButtonRevert.Name = Strings.Text18();
            this.m_ButtonRevert.Click += new System.EventHandler(this.m_ButtonRevert_Click);
            // 
            // m_ButtonActions
            // 
            this.m_ButtonActions.Image = UiResources.BitmapResource19();
            resources.ApplyResources(this.m_ButtonActions, Strings.Text43());
            this.m_ButtonActions.Name = Strings.Text43();
            this.m_ButtonActions.Click += new System.EventHandler(this.m_ButtonActions_Click);
            // 
            // m_SplitContainer
            // 
            resources.ApplyResources(this.m_SplitContainer, Strings.Text44());
            this.m_SplitContainer.Name = Strings.Text44();
            // 
            // m_SplitContainer.Panel1
            // 
            this.m_SplitContainer.Panel1.Controls.Add(this.m_ListBoxUnion2);
            // 
            // m_SplitContainer.Panel2
            // 
            this.m_SplitContainer.Panel2.Controls.Add(this.m_ListBoxUnion4);
            this.m_SplitContainer.Panel2.Controls.Add(this.m_ToolStripMain);
            this.m_SplitContainer.Panel2.Controls.Add(this.m_ToolStripAdditional);
            this.m_SplitContainer.Panel2.Controls.Add(this.m_ListBoxUnion3);
            this.m_SplitContainer.Panel2.Controls.Add(this.m_ToolStripExtern);
            this.m_SplitContainer.Panel2.Controls.Add(this.m_ListBoxUnion1);
            this.m_SplitContainer.Panel2.Controls.Add(this.m_ToolStripActions);
            // 
            // m_ListBoxUnion2
            // 
            this.m_ListBoxUnion2.AllowDrop = true;
            resources.ApplyResources(this.m_ListBoxUnion2, Strings.Text45());
            this.m_ListBoxUnion2.FormattingEnabled = true;
            this.m_ListBoxUnion2.Name = Strings.Text45();
            this.m_ListBoxUnion2.Sorted = true;
            // 
            // m_ListBoxUnion4
            // 
            this.m_ListBoxUnion4.AllowDrop = true;
            resources.ApplyResources(this.m_ListBoxUnion4, Strings.Text46());
            this.m_ListBoxUnion4.FormattingEnabled = true;
            this.m_ListBoxUnion4.Name = Strings.Text46();
            // 
            // m_ToolStripMain
            // 
            resources.ApplyResources(this.m_ToolStripMain, Strings.Text47());
            this.m_ToolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_LabelMain});
            this.m_ToolStripMain.Name = Strings.Text47();
            this.m_ToolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // m_LabelMain
            // 
            this.m_LabelMain.Name = Strings.Text48();
            resources.ApplyResources(this.m_LabelMain, Strings.Text48());
            // 
            // m_ToolStripAdditional
            // 
            this.m_ToolStripAdditional.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStripAdditional.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_LabelAdditional});
            resources.ApplyResources(this.m_ToolStripAdditional, Strings.Text49());
            this.m_ToolStripAdditional.Name = Strings.Text49();
            this.m_ToolStripAdditional.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // m_LabelAdditional
            // 
            this.m_LabelAdditional.Name = Strings.Text50();
            resources.ApplyResources(this.m_LabelAdditional, Strings.Text50());
            // 
            // m_ListBoxUnion3
            // 
            this.m_ListBoxUnion3.AllowDrop = true;
            resources.ApplyResources(this.m_ListBoxUnion3, Strings.Text51());
            this.m_ListBoxUnion3.FormattingEnabled = true;
            this.m_ListBoxUnion3.Name = Strings.Text51();
            // 
            // m_ToolStripExtern
            // 
            this.m_ToolStripExtern.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStripExtern.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_LabelExtern});
            resources.ApplyResources(this.m_ToolStripExtern, Strings.Text52());
            this.m_ToolStripExtern.Name = Strings.Text52();
            this.m_ToolStripExtern.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // m_LabelExtern
            // 
            this.m_LabelExtern.Name = Strings.Text53();
            resources.ApplyResources(this.m_LabelExtern, Strings.Text53());
            // 
            // m_ListBoxUnion1
            // 
            this.m_ListBoxUnion1.AllowDrop = true;
            resources.ApplyResources(this.m_ListBoxUnion1, Strings.Text54());
            this.m_ListBoxUnion1.FormattingEnabled = true;
            this.m_ListBoxUnion1.Name = Strings.Text54();
            // 
            // m_ToolStripActions
            // 
            resources.ApplyResources(this.m_ToolStripActions, Strings.Text55());
            this.m_ToolStripActions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStripActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ButtonPrev,
            this.m_ButtonNext});
            this.m_ToolStripActions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.m_ToolStripActions.Name = Strings.Text55();
            this.m_ToolStripActions.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // m_ButtonPrev
            // 
            this.m_ButtonPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ButtonPrev.Image = UiResources.BitmapResource1();
            resources.ApplyResources(this.m_ButtonPrev, Strings.Text56());
            this.m_ButtonPrev.Name = Strings.Text56();
            this.m_ButtonPrev.Click += new System.EventHandler(this.m_ButtonPrev_Click);
            // 
            // m_ButtonNext
            // 
            this.m_ButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ButtonNext.Image = UiResources.BitmapResource2();
            resources.ApplyResources(this.m_ButtonNext, Strings.Text57());
            this.m_ButtonNext.Name = Strings.Text57();
            this.m_ButtonNext.Click += new System.EventHandler(this.m_ButtonNext_Click);
            // 
            // CategoryEditor
            // 
            resources.ApplyResources(this, Strings.Text15());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_SplitContainer);
            this.Controls.Add(this.m_ToolStripConfig);
            this.Name = Strings.Text58();
            this.m_ToolStripConfig.ResumeLayout(false);
            this.m_ToolStripConfig.PerformLayout();
            this.m_SplitContainer.Panel1.ResumeLayout(false);
            this.m_SplitContainer.Panel2.ResumeLayout(false);
            this.m_SplitContainer.Panel2.PerformLayout();
            this.m_SplitContainer.ResumeLayout(false);
            this.m_ToolStripMain.ResumeLayout(false);
            this.m_ToolStripMain.PerformLayout();
            this.m_ToolStripAdditional.ResumeLayout(false);
            this.m_ToolStripAdditional.PerformLayout();
            this.m_ToolStripExtern.ResumeLayout(false);
            this.m_ToolStripExtern.PerformLayout();
            this.m_ToolStripActions.ResumeLayout(false);
            this.m_ToolStripActions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip m_ToolStripConfig;
        private System.Windows.Forms.ToolStripButton m_ButtonSave;
        private System.Windows.Forms.ToolStripButton m_ButtonRevert;
        private System.Windows.Forms.SplitContainer m_SplitContainer;
        private System.Windows.Forms.ToolStrip m_ToolStripActions;
        private System.Windows.Forms.ToolStripButton m_ButtonPrev;
        private System.Windows.Forms.ToolStripButton m_ButtonNext;
        private F.CategoryListBox m_ListBoxUnion2;
        private F.CategoryListBox m_ListBoxUnion4;
        private System.Windows.Forms.ToolStrip m_ToolStripMain;
        private System.Windows.Forms.ToolStripLabel m_LabelMain;
        private System.Windows.Forms.ToolStrip m_ToolStripAdditional;
        private System.Windows.Forms.ToolStripLabel m_LabelAdditional;
        private F.CategoryListBox m_ListBoxUnion3;
        private System.Windows.Forms.ToolStrip m_ToolStripExtern;
        private System.Windows.Forms.ToolStripLabel m_LabelExtern;
        private F.CategoryListBox m_ListBoxUnion1;
        private System.Windows.Forms.ToolStripButton m_ButtonActions;
    }
}
