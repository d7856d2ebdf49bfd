using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Editors;
using Strings = App.Text.Strings;
using a;
using Renrorix.Core.Actions;
using Renrorix.Core.Actions.Steps;
using Renrorix.Core.Options;
using Xunit;
using static Tests.Helpers;

namespace Tests.Plugin.Editors2
{
    /// <summary>
    /// The collection keeps these tests from running alongside the other registry tests, since
    /// PLUGIN_DATA_DIR is process-wide.
    /// </summary>
    [Collection("ActivatorRegistry")]
    public class EditorsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "editors2-" + Guid.NewGuid().ToString("N"));
        private readonly Form form = new Form();

        public EditorsTests()
        {
            Environment.SetEnvironmentVariable("PLUGIN_DATA_DIR", Directory.CreateDirectory(folder).FullName);
        }

        public void Dispose()
        {
            form.Dispose();
            Environment.SetEnvironmentVariable("PLUGIN_DATA_DIR", null);
            Directory.Delete(folder, true);
        }

        /// <summary>The editor tab as the plug-in opens it for a poster, shown in a window</summary>
        private ActionEditorForm Show()
        {
            ActionEditorForm tab = new ActionEditorForm { Dock = DockStyle.Fill };
            form.Controls.Add(tab);
            form.Show();
            // Lets the tab's load handlers run before its fields are read.
            Application.DoEvents();
            return tab;
        }

        [Fact]
        public void CredentialsEditorWritesCredentialStepAndAddedPropertiesIntoTheModel()
        {
            PluginOptions options = new PluginOptions();
            // The address differs in case from the mail account's, and the assertion below still
            // pairs them: the match ignores case.
            options.Credentials.Add(new PlainCreds { Login = "joe", Password = "secret", Email = "Joe@Mail.Test" });
            options.Credentials.Add(new PlainCreds { Login = "ann", Password = "pw", Email = "ann@other.test" });
            options.Emails.Add(new PlainEmail { Email = "joe@mail.test", Password = "mailpw", Options = new EmailServerOptions { Server = "127.0.0.1", Port = 993, UseSSL = true } });
            // Written before the tab opens, next to the activators folder, where the editor reads
            // its options.
            ActivatorFile.Write(options, Path.Combine(Registration.ActivatorRegistry.F().Parent.FullName, "Options.xml"));

            ActionEditorForm tab = Show();
            CredentialsEditor editor = Field<CredentialsEditor>(tab, "credentialsEditor");
            DocumentModel model = Field<DocumentModel>(tab, "model");

            ComboBox credentials = Field<ComboBox>(editor, "credentialsComboBox");
            // A credential whose address has no mail account writes its own three fields only.
            credentials.SelectedIndex = 1;
            // No mail account matches ann's address, so Text69 stays unset.
            Assert.Equal(new[] { "ann", "pw", "ann@other.test", null }, new[] { Strings.Text66(), Strings.Text67(), Strings.Text68(), Strings.Text69() }.Select(model.GetProperty));
            credentials.SelectedIndex = 0;
            // Every value goes into the model as a string, the port and both booleans included.
            Assert.Equal(new[] { "joe", "secret", "Joe@Mail.Test", "mailpw", "127.0.0.1", "False", "True", "993" },
                new[] { Strings.Text66(), Strings.Text67(), Strings.Text68(), Strings.Text69(), Strings.Text70(), Strings.Text71(), Strings.Text72(), Strings.Text73() }.Select(model.GetProperty));
            Assert.Contains(Strings.Text70() + ": 127.0.0.1", Field<RichTextBox>(editor, "detailsTextBox").Text);

            h.StepEditor stepEditor = Field<h.StepEditor>(editor, "stepEditor");
            // Filling the second box does not set the first property; once the first is filled,
            // both are in the model.
            stepEditor.Controls.Find(Strings.Text75(), true)[0].Text = "v";
            Assert.Null(model.GetProperty(Strings.Text74()));
            stepEditor.Controls.Find(Strings.Text74(), true)[0].Text = "step";
            Assert.Equal("step", model.GetProperty(Strings.Text74()));
            Assert.Equal("v", model.GetProperty(Strings.Text75()));

            // Add asks for the name in an input dialog; the timer answers it.
            WhenShown<F.InputDialog>(dialog =>
            {
                dialog.Controls.Find("valueTextBox", true)[0].Text = "Extra";
                dialog.DialogResult = DialogResult.OK;
            });
            Field<ToolStripButton>(editor, "addButton").PerformClick();
            // An added property starts empty, not null.
            Assert.Equal(string.Empty, model.GetProperty("Extra"));

            PropertyGrid grid = Field<PropertyGrid>(editor, "propertyGrid");
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            // The grid holds categories at the top and properties under them; both levels are
            // searched for the Text66 row.
            grid.SelectedGridItem = root.GridItems.Cast<GridItem>().SelectMany(g => g.GridItems.Cast<GridItem>().Concat(new[] { g })).First(g => g.Label == Strings.Text66());
            Field<ToolStripButton>(editor, "removeButton").PerformClick();
            Assert.Null(model.GetProperty(Strings.Text66()));
            // Remove drops only the selected property.
            Assert.Equal("secret", model.GetProperty(Strings.Text67()));
        }

        [Fact]
        public void DocumentViewerShowsTheTextListsItsLinksAndTheStepInfos()
        {
            ActionEditorForm tab = Show();
            DocumentViewer viewer = Field<DocumentViewer>(tab, "documentViewer");
            DocumentModel model = Field<DocumentModel>(tab, "model");
            // The first link appears twice and the second has no scheme; the list holds each link
            // once, in order of first appearance.
            model.SetDocument("Start at http://127.0.0.1:8080/a?b=1, then www.example.test/page. Again http://127.0.0.1:8080/a?b=1");
            object picked = null;
            // The viewer passes the picked link as the sender.
            viewer.EntrySelected += (sender, e) => picked = sender;
            viewer.RefreshText();
            Assert.Equal(model.G(), Field<RichTextBox>(viewer, "m_SessionTextBox").Text);

            ToolStripDropDownButton links = Field<ToolStripDropDownButton>(viewer, "m_DropDownButtonLinks");
            links.ShowDropDown();
            Assert.Equal(new[] { "http://127.0.0.1:8080/a?b=1", "www.example.test/page" }, links.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            links.DropDownItems[1].PerformClick();
            Assert.Equal("www.example.test/page", picked);

            // The step tree is built when this tab is shown.
            Field<TabControl>(viewer, "m_TabControl").SelectedIndex = 1;
            Application.DoEvents();
            BookmarkPanel panel = Field<BookmarkPanel>(viewer, "m_BookmarkIcon");
            F.ActivatorTreeView tree = Field<F.ActivatorTreeView>(panel, "m_TreeViewBookmark");
            RichTextBox info = Field<RichTextBox>(panel, "m_RichTextBoxInfo");
            TreeNode wait = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == typeof(WaitStep).Name);
            tree.SelectedNode = wait;
            Assert.StartsWith(typeof(WaitStep).FullName, info.Text);
            // One node for each available step, from both step sets.
            Assert.Equal(Step.AvailableSteps.Count() + Renrorix.Bookmark.Actions.Steps.BookmarkTemplateStep.AvailableSteps.Count(), tree.Nodes.Count);

            Field<ToolStripButton>(panel, "m_ButtonRefresh").PerformClick();
            // Refresh builds new nodes, so the old node object is gone.
            Assert.DoesNotContain(wait, tree.Nodes.Cast<TreeNode>());
            Assert.Empty(tree.B());
        }
    }
}
