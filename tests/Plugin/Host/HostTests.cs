using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.Editors;
using Host;
using Renrorix.Bookmark.Actions;
using Renrorix.Core.Actions;
using Xunit;
using static Tests.Helpers;

namespace Tests.Plugin.Host
{
    /// <summary>
    /// BookmarkPlugin in the example host window, over bookmark activators the registry made in a
    /// scratch data folder (PLUGIN_DATA_DIR).
    /// </summary>
    [Collection("ActivatorRegistry")]
    public class HostTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N"));
        private readonly HostForm host;
        private readonly BookmarkPlugin plugin;
        private readonly TabControl tabs;
        private readonly ListBox navigatorList;
        /// <summary>
        /// Captured before the constructor replaces it, so Dispose can put it back.
        /// </summary>
        private readonly SynchronizationContext testContext = SynchronizationContext.Current;

        public HostTests()
        {
            // The navigator loads in the background and lists on the window's thread, as under Application.Run.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Not created here; the registry's first write creates it, and Dispose expects it to
            // exist.
            Environment.SetEnvironmentVariable("PLUGIN_DATA_DIR", folder);
            ActivatorRegistry.GetInstance().ClearActivators();
            ActivatorRegistry.GetInstance().CreateBookmark("http://alpha.example/");
            ActivatorRegistry.GetInstance().CreateBookmark("http://beta.example/");
            // The plug-in loads them from the folder, as a fresh start does.
            ActivatorRegistry.GetInstance().ClearActivators();
            host = new HostForm(plugin = new BookmarkPlugin());
            // The tabs sit in the split container's second panel; any other layout fails here.
            tabs = host.Controls.OfType<SplitContainer>().Single().Panel2.Controls.OfType<TabControl>().Single();
            navigatorList = plugin.NavigateControl.Controls.OfType<ListBox>().Single();
            host.Show();
            // Waits for the background load to list the activators.
            PumpUntil(() => navigatorList.Items.Count > 0);
        }

        public void Dispose()
        {
            host.Dispose();
            SynchronizationContext.SetSynchronizationContext(testContext);
            ActivatorRegistry.GetInstance().ClearActivators();
            Environment.SetEnvironmentVariable("PLUGIN_DATA_DIR", null);
            Directory.Delete(folder, true);
        }

        private string[] Listed()
        {
            // Sorted, since listing order is not asserted.
            return navigatorList.Items.Cast<BaseActivator>().Select(k => k.Key).OrderBy(k => k).ToArray();
        }

        private BaseActivator Select(string key)
        {
            // First throws when the key is not listed.
            navigatorList.SelectedItem = navigatorList.Items.Cast<BaseActivator>().First(k => k.Key == key);
            return (BaseActivator)navigatorList.SelectedItem;
        }

        [Fact]
        public void SelectingFillsTheMainTabAndOpensOneEditorTabPerPosterType()
        {
            BaseActivator alpha = Select("alpha.example");
            PropertyGrid grid = Field<PropertyGrid>(plugin.TabControls[0], "propertyGrid");
            Assert.Same(alpha, grid.SelectedObject);
            // The main tab, plus one tab for the bookmark poster type.
            Assert.Equal(2, tabs.TabPages.Count);
            TabPage bookmarkTab = tabs.TabPages[1];
            Assert.IsType<ActionEditorForm>(bookmarkTab.Controls[0]);

            Select("beta.example");
            // Another activator of the same kind keeps the same tab object.
            Assert.Equal(new[] { tabs.TabPages[0], bookmarkTab }, tabs.TabPages.Cast<TabPage>());

            // Another kind of activator takes the bookmark tab out; coming back puts the same tab back.
            ActivatorRegistry.GetInstance().CreateEmail("http://mail.example/");
            ((ActivatorListPanel)plugin.NavigateControl).FillList();
            Select("mail.example");
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.DoesNotContain(bookmarkTab, tabs.TabPages.Cast<TabPage>());
            Select("alpha.example");
            Assert.Contains(bookmarkTab, tabs.TabPages.Cast<TabPage>());
            Assert.Equal(2, tabs.TabPages.Count);
        }

        [Fact]
        public void LeavingWithAChangedActivatorAsksYesNoOrCancel()
        {
            ActionActivator alpha = (ActionActivator)Select("alpha.example");
            // Stored paths use backslashes; this converts them for the running platform.
            string file = alpha.Path.Replace('\\', Path.DirectorySeparatorChar);
            alpha.RegisterPage = "http://alpha.example/join";
            alpha.Changed = true;
            string listed = null;
            Action<DialogResult> answer = result => WhenShown<F.UnsavedChangesDialog>(dialog =>
            {
                listed = dialog.Controls.OfType<TextBox>().Single().Text;
                dialog.Controls.OfType<Button>().Single(b => b.DialogResult == result).PerformClick();
            });

            answer(DialogResult.Cancel);
            host.Close();
            // The dialog lists the changed activators' keys, one per line.
            Assert.Equal("alpha.example" + Environment.NewLine, listed);
            // Cancel keeps the window open.
            Assert.True(host.Visible);

            answer(DialogResult.No);
            // No discards: Changed clears and the file keeps the old page.
            Assert.True(plugin.Deselect());
            Assert.False(alpha.Changed);
            Assert.DoesNotContain("alpha.example/join", File.ReadAllText(file));

            // Set again, since No cleared it; the new page is still in memory, so Yes saves it.
            alpha.Changed = true;
            answer(DialogResult.Yes);
            host.Close();
            Assert.True(host.IsDisposed);
            Assert.Contains("alpha.example/join", File.ReadAllText(file));
        }

        [Fact]
        public void ToolsDialogAddsBookmarksThatTheNavigatorLists()
        {
            WhenShown<BulkBookmarkForm>(dialog =>
            {
                // The blank line is skipped and alpha is already there, so only gamma is new.
                dialog.Controls.OfType<TextBox>().Single().Lines = new[] { "http://gamma.example/", "", "http://alpha.example/" };
                dialog.Controls.OfType<Button>().First().PerformClick();
            });
            ((ToolStripMenuItem)host.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();
            Assert.Equal(new[] { "alpha.example", "beta.example", "gamma.example" }, Listed());
            Assert.True(File.Exists(((BaseActivator)navigatorList.Items.Cast<BaseActivator>().First(k => k.Key == "gamma.example")).Path.Replace('\\', Path.DirectorySeparatorChar)));
        }
    }
}
