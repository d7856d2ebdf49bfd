using System.Windows.Forms;
using Renrorix.Core.Actions;
using Renrorix.Email.Actions;

namespace App.Editors
{
    /// <summary>
    /// The plug-in's main tab: the selected activator's properties (an e-mail activator through its
    /// wrapper, with its server, login mode and run), and a page with the category unions.
    /// </summary>
    public class ActivatorEditorPanel : UserControl
    {
        private readonly TabControl pages = new TabControl();
        private readonly PropertyGrid propertyGrid = new PropertyGrid();
        private readonly FlowLayoutPanel emailPanel = new FlowLayoutPanel();
        private readonly TextBox serverTextBox = new TextBox();
        private readonly CheckBox fullNameCheckBox = new CheckBox();
        private readonly CategoryEditor categoryEditor = new CategoryEditor();
        private BaseActivator activator;
        private Indexing.EmailActivatorWrapper emailWrapper;

        public ActivatorEditorPanel()
        {
            TabPage activatorPage = new TabPage(UiResources.StringResource9());
            TabPage categoryPage = new TabPage(UiResources.StringResource10());
            Button runButton = new Button { Text = UiResources.StringResource15(), AutoSize = true };
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.PropertyValueChanged += delegate { this.activator.Changed = true; };
            fullNameCheckBox.Text = UiResources.StringResource14();
            fullNameCheckBox.AutoSize = true;
            serverTextBox.TextChanged += delegate { if (serverTextBox.Text != (emailWrapper.GetServer() ?? string.Empty)) { emailWrapper.SetServer(serverTextBox.Text); this.activator.Changed = true; } };
            fullNameCheckBox.CheckedChanged += delegate { if (fullNameCheckBox.Checked != emailWrapper.GetUseFullNameAsLogin()) { emailWrapper.SetUseFullNameAsLogin(fullNameCheckBox.Checked); this.activator.Changed = true; } };
            runButton.Click += delegate { ((EmailActivator)this.activator).Run(); };
            emailPanel.Dock = DockStyle.Bottom;
            emailPanel.AutoSize = true;
            emailPanel.Controls.AddRange(new Control[] { new Label { Text = UiResources.StringResource11(), AutoSize = true }, serverTextBox, fullNameCheckBox, runButton });
            categoryEditor.Dock = DockStyle.Fill;
            activatorPage.Controls.Add(propertyGrid);
            activatorPage.Controls.Add(emailPanel);
            categoryPage.Controls.Add(categoryEditor);
            pages.Dock = DockStyle.Fill;
            pages.TabPages.Add(activatorPage);
            pages.TabPages.Add(categoryPage);
            pages.Selected += delegate(object sender, TabControlEventArgs e) { if (e.TabPage == categoryPage) categoryEditor.SelectTab(); };
            pages.Deselected += delegate(object sender, TabControlEventArgs e) { if (e.TabPage == categoryPage) categoryEditor.DeselectTab(); };
            Controls.Add(pages);
            OnActivatorSet(null);
        }

        /// <summary>Shows the activator; null clears the page</summary>
        public void OnActivatorSet(BaseActivator k)
        {
            this.activator = k;
            this.emailWrapper = k is EmailActivator ? new Indexing.EmailActivatorWrapper(k) : null;
            if (emailWrapper != null)
            {
                serverTextBox.Text = emailWrapper.GetServer();
                fullNameCheckBox.Checked = emailWrapper.GetUseFullNameAsLogin();
            }
            emailPanel.Visible = emailWrapper != null;
            propertyGrid.SelectedObject = emailWrapper ?? (object)k;
        }
    }
}
