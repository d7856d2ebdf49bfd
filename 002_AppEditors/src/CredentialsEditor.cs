using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Text;
using Renrorix.Core.Options;

namespace App.Editors
{
    /// <summary>Details grid view</summary>
    public class CredentialsEditor : UserControl
    {
        private System.ComponentModel.IContainer components;


        /// <summary>Visibility of the credentials panel</summary>
        public bool PanelVisible { get { return credentialsPanel.Visible; } set { credentialsPanel.Visible = value; } }
        /// <summary>Visibility of the step editor</summary>
        public bool EditorVisible { get { return stepEditor.Visible; } set { stepEditor.Visible = value; } }

        private a.DocumentModel wrapper;

        /// <summary>ctor</summary>
        public CredentialsEditor()
        {
            InitializeComponent();
            LoadCredentials();
        }

        /// <summary>
        /// The list is filled once, when the control is built. Credentials added to the options
        /// later do not show until a new editor is created.
        /// </summary>
        private void LoadCredentials()
        {
            credentialsComboBox.Items.Clear();
            foreach (PlainCreds p in global::Registration.ActivatorRegistry.GetInstance().GetOptions().Credentials)
            {
                credentialsComboBox.Items.Add(p);
            }
        }

        /// <summary>Set the object to be edited</summary>
        /// <param name="value">Object to edit</param>
        public void SetWrapper(a.DocumentModel value)
        {
            // Assigning the same model again does nothing. This keeps the grid selection and any
            // values typed into the grid.
            if (wrapper != value)
            {
                wrapper = value;
                propertyGrid.SelectedObject = value;

                // A newly assigned model at once gets the current credential choice and step data.
                // Each call does nothing when no credential or no step is selected.
                ApplyCredentials();
                ApplyStep();

                RefreshView();
            }
        }

        /// <summary>Refresh controls</summary>
        public void RefreshView()
        {
            // The model refreshes first so that GetText reflects its latest properties. With no
            // model, the details text is cleared.
            if (wrapper != null)
            {
                wrapper.Refresh();
            }
            propertyGrid.Refresh();
            detailsTextBox.Text = wrapper != null ? wrapper.GetText() : string.Empty;
        }

        private void OnCredentialsChanged(object sender, EventArgs e)
        {
            if (ApplyCredentials()) RefreshView();
        }

        /// <summary>
        /// Returns true only when both a model and a credential are present. Callers refresh the
        /// view only in that case.
        /// </summary>
        private bool ApplyCredentials()
        {
            PlainCreds p = credentialsComboBox.SelectedItem as PlainCreds;
            if (wrapper != null && p != null)
            {
                wrapper.SetProperty(Strings.Text66(), p.Login);
                // A hidden password is written as an empty string rather than skipped, so any
                // earlier value in that property is overwritten.
                wrapper.SetProperty(Strings.Text67(), p.HidePassword ? string.Empty : p.Password);
                wrapper.SetProperty(Strings.Text68(), p.Email);
                // Mail details are looked up only when the credential has an email, and written only
                // when a mail account has that address. The lookup key is the lowercased address.
                PlainEmail email;
                if (!string.IsNullOrEmpty(p.Email) && global::Registration.ActivatorRegistry.GetInstance().GetOptions().EmailsDictionary.TryGetValue(p.Email.ToLower(), out email))
                {
                    wrapper.SetProperty(Strings.Text69(), email.HidePassword ? string.Empty : email.Password);
                    // Server settings are written only when the mail account has options.
                    // Otherwise the earlier values for those properties stay as they were.
                    if (email.Options != null)
                    {
                        wrapper.SetProperty(Strings.Text70(), email.Options.Server);
                        // Flags and port are stored as text, so UseSSL true becomes "True" and
                        // Port 993 becomes "993".
                        wrapper.SetProperty(Strings.Text71(), email.Options.UseFullNameAsLogin.ToString());
                        wrapper.SetProperty(Strings.Text72(), email.Options.UseSSL.ToString());
                        wrapper.SetProperty(Strings.Text73(), email.Options.Port.ToString());
                    }
                }
                return true;
            }
            return false;
        }

        private void OnStepChanged(object sender, EventArgs e)
        {
            if (ApplyStep()) RefreshView();
        }

        /// <summary>
        /// Follows the same rule as ApplyCredentials: true only when both a model and step info
        /// exist.
        /// </summary>
        private bool ApplyStep()
        {
            B.StepInfo info = stepEditor.GetStepInfo();
            if (wrapper != null && info != null)
            {
                wrapper.SetProperty(Strings.Text74(), info.Name);
                wrapper.SetProperty(Strings.Text75(), info.GetValue());
                wrapper.SetProperty(Strings.Text76(), info.GetText());
                wrapper.SetProperty(Strings.Text77(), info.GetData());
                return true;
            }
            return false;
        }


        private void OnAddClick(object sender, EventArgs e)
        {
            if (wrapper != null)
            {
                F.InputDialog dialog = new F.InputDialog();
                dialog.SetPrompt(UiResources.StringResource17());
                dialog.Text = UiResources.StringResource18();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The name entered in the dialog becomes a property with an empty value.
                    wrapper.SetProperty(dialog.GetValue(), string.Empty);
                    RefreshView();
                }
            }
        }
        private void OnRemoveClick(object sender, EventArgs e)
        {
            // The property is removed by its grid label, so the label must match the property
            // name.
            GridItem gi = propertyGrid.SelectedGridItem;
            if (gi != null && wrapper != null)
            {
                wrapper.RemoveProperty(gi.Label);
                RefreshView();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CredentialsEditor));
            splitContainer = new System.Windows.Forms.SplitContainer();
            propertyGrid = new System.Windows.Forms.PropertyGrid();
            toolStrip = new System.Windows.Forms.ToolStrip();
            addButton = new System.Windows.Forms.ToolStripButton();
            removeButton = new System.Windows.Forms.ToolStripButton();
            stepEditor = new h.StepEditor();
            credentialsPanel = new System.Windows.Forms.Panel();
            credentialsLabel = new System.Windows.Forms.Label();
            credentialsComboBox = new System.Windows.Forms.ComboBox();
            detailsTextBox = new System.Windows.Forms.RichTextBox();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            toolStrip.SuspendLayout();
            credentialsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            //
            resources.ApplyResources(splitContainer, Strings.Text44());
            splitContainer.Name = Strings.Text44();
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(propertyGrid);
            splitContainer.Panel1.Controls.Add(toolStrip);
            splitContainer.Panel1.Controls.Add(stepEditor);
            splitContainer.Panel1.Controls.Add(credentialsPanel);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(detailsTextBox);
            splitContainer.Panel2Collapsed = true;
            // 
            // propertyGrid
            // 
            resources.ApplyResources(propertyGrid, Strings.Text14());
            propertyGrid.Name = Strings.Text14();
            propertyGrid.ToolbarVisible = false;
            // 
            // toolStrip
            // 
            toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            addButton,
            removeButton});
            resources.ApplyResources(toolStrip, Strings.Text7());
            toolStrip.Name = Strings.Text7();
            toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // addButton
            // 
            addButton.Image = UiResources.BitmapResource19();
            resources.ApplyResources(addButton, Strings.Text78());
            addButton.Name = Strings.Text78();
            addButton.Click += new System.EventHandler(this.OnAddClick);
            // 
            // removeButton
            // 
            removeButton.Image = UiResources.BitmapResource11();
            resources.ApplyResources(removeButton, Strings.Text21());
            removeButton.Name = Strings.Text21();
            removeButton.Click += new System.EventHandler(OnRemoveClick);
            // 
            // stepEditor
            //
            resources.ApplyResources(stepEditor, Strings.Text79());
            stepEditor.Name = Strings.Text79();
            stepEditor.AddChanged(new System.EventHandler(this.OnStepChanged));
            // 
            // credentialsPanel
            // 
            credentialsPanel.Controls.Add(credentialsLabel);
            credentialsPanel.Controls.Add(credentialsComboBox);
            resources.ApplyResources(credentialsPanel, Strings.Text80());
            credentialsPanel.Name = Strings.Text80();
            // 
            // credentialsLabel
            // 
            resources.ApplyResources(credentialsLabel, Strings.Text81());
            credentialsLabel.Name = Strings.Text81();
            // 
            // credentialsComboBox
            // 
            resources.ApplyResources(credentialsComboBox, Strings.Text82());
            credentialsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            credentialsComboBox.FormattingEnabled = true;
            credentialsComboBox.Name = Strings.Text82();
            credentialsComboBox.SelectedIndexChanged += new System.EventHandler(this.OnCredentialsChanged);
            // 
            // detailsTextBox
            // 
            detailsTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(detailsTextBox, Strings.Text83());
            detailsTextBox.Name = Strings.Text83();
            detailsTextBox.ReadOnly = true;
            // 
            // CredentialsEditor
            // 
            resources.ApplyResources(this, Strings.Text15());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(splitContainer);
            this.Name = Strings.Text84();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            credentialsPanel.ResumeLayout(false);
            credentialsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Designer Controls
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.ToolStrip toolStrip;
        private h.StepEditor stepEditor;
        private System.Windows.Forms.Panel credentialsPanel;
        private System.Windows.Forms.Label credentialsLabel;


        private System.Windows.Forms.ComboBox credentialsComboBox;
        private System.Windows.Forms.ToolStripButton addButton;
        private System.Windows.Forms.ToolStripButton removeButton;
        private System.Windows.Forms.RichTextBox detailsTextBox;


        #endregion
    }
}
