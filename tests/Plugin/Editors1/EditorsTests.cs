using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Editors;
using Renrorix.Bookmark.Actions;
using Renrorix.Bookmark.Actions.Steps;
using Renrorix.Core.Actions;
using Xunit;
using Strings = App.Text.Strings;
using static Tests.Helpers;

namespace Tests.Plugin.Editors1
{
    /// <summary>
    /// The site-action creator as the navigator opens it, and the category-union editor as the main
    /// tab's page, over a scratch data folder (PLUGIN_DATA_DIR).
    /// </summary>
    [Collection("ActivatorRegistry")]
    public class EditorsTests : IDisposable
    {
        /// <summary>
        /// A fresh folder per test instance, so runs never share activator or union files; Dispose
        /// deletes it with everything in it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "editors1-" + Guid.NewGuid().ToString("N"));
        private readonly Form form = new Form();

        public EditorsTests()
        {
            // Set first, so the registry reset and the union reload below work over this folder.
            Environment.SetEnvironmentVariable("PLUGIN_DATA_DIR", Directory.CreateDirectory(folder).FullName);
            // The registry is process-wide, and a previous test in the collection may have left
            // activators in it.
            ActivatorRegistry.GetInstance().ClearActivators();
            // The unions are read once per process; this data folder has its own.
            Registration.ActivatorRegistry.A().ReloadUnions();
        }

        /// <summary>
        /// Resets every process-wide setting a test here may change, so later tests in the
        /// collection start from nothing.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
            ActivatorRegistry.GetInstance().ClearActivators();
            Environment.SetEnvironmentVariable("PLUGIN_DATA_DIR", null);
            // Cleared even when the test that sets it failed before its end.
            Environment.SetEnvironmentVariable("RANK_SERVICE_URL", null);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match; an unknown name
        /// throws at the lookup itself.
        /// </summary>
        private static T Named<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true)[0];
        }

        [Fact]
        public void NavigatorCreatesASiteActionWithItsPagesStepsAndFigures()
        {
            // The stand-in rank service knows the site's figures; nothing answers at the site itself.
            string site = "127.0.0.1:" + FreePort();
            string table = Path.Combine(folder, "figures.txt");
            // One line per address, with two figures after it; 7 and 3 come back as Tyc and PR in
            // the last assertion.
            File.WriteAllText(table, site + " 7 3\n");
            string service = "http://127.0.0.1:" + FreePort() + "/";
            Environment.SetEnvironmentVariable("RANK_SERVICE_URL", service);

            using (new Stubs.RankService(service, table))
            {
                ActivatorListPanel navigator = new ActivatorListPanel { Dock = DockStyle.Fill };
                form.Controls.Add(navigator);
                form.Show();
                ActionCreatorForm creator = null;
                // Three snapshots of the create button: before the address, after it, and after
                // the Text154 click; only the last should be enabled.
                bool[] createEnabled = new bool[3];
                string log = null, folderPath = null;
                // The toolbar click below returns only once the creator is closed, so the creator
                // is driven from this timer, which ticks inside its message loop.
                System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 50 };
                driver.Tick += delegate
                {
                    // The first tick that finds the creator fills it in and starts creation; later
                    // ticks wait for the create button to come back on, which marks the end of the
                    // run.
                    if (creator == null)
                    {
                        creator = Application.OpenForms.OfType<ActionCreatorForm>().FirstOrDefault();
                        // Not open yet; the next tick tries again.
                        if (creator == null) return;
                        Button create = Named<Button>(creator, Strings.Text171());
                        createEnabled[0] = create.Enabled;
                        Named<TextBox>(creator, Strings.Text149()).Text = site;
                        createEnabled[1] = create.Enabled;
                        Named<ComboBox>(creator, Strings.Text151()).SelectedItem = CMSType.Wordpress;
                        Named<Button>(creator, Strings.Text154()).PerformClick();
                        createEnabled[2] = create.Enabled;
                        Named<Button>(creator, Strings.Text157()).PerformClick();
                        Named<Button>(creator, Strings.Text162()).PerformClick();
                        Named<ComboBox>(creator, Strings.Text160()).SelectedItem = ActionPower.Follow;
                        Named<ComboBox>(creator, Strings.Text163()).SelectedItem = ActionPower.FollowNoindex;
                        create.PerformClick();
                    }
                    else if (Named<Button>(creator, Strings.Text171()).Enabled)
                    {
                        // Stopped first, so no further tick reads the creator while it closes.
                        driver.Stop();
                        log = Named<TextBox>(creator, Strings.Text165()).Text;
                        folderPath = creator.GetPath();
                        // Closing ends the creator's loop and lets the toolbar click return.
                        creator.Close();
                    }
                };
                driver.Start();
                // The creator is opened by the tool strip's third item, picked by position, so
                // reordering the tool strip breaks this test.
                Field<ToolStrip>(navigator, "toolStrip").Items[2].PerformClick();
                driver.Dispose();

                // Create stays off until both the address and the Text154 step are in.
                Assert.Equal(new[] { false, false, true }, createEnabled);
                Assert.EndsWith(Strings.Text147(), log);
                // The home page fetch goes through the project's HTTP client, whose request is made of
                // hidden strings: under placeholders it fails (one error line) and Follow stays as picked.
                Assert.Single(log.Split('\n'), line => line.StartsWith(Strings.Text136()));
                // The file name is made of hidden strings (separator and extension), so the navigator,
                // which lists files by another hidden extension, does not list it under placeholders.
                string path = Registration.ActivatorRegistry.F().FullName + Strings.Text145() + site + Strings.Text146();
                Assert.Equal(Registration.ActivatorRegistry.F().FullName, folderPath);
                ActionActivator saved = ActivatorFile.Read<ActionActivator>(new FileInfo(path));
                Assert.Equal(site + Strings.Text120(), saved.RegisterPage);
                // Exactly two steps, both page opens: the register page first, then the site.
                Assert.Equal(new[] { saved.RegisterPage, site }, saved.Steps.Cast<OpenPageStep>().Select(s => s.Url));
                // Category follows from the CMS type picked; 7 and 3 are the figures from the
                // table.
                Assert.Equal(new object[] { CMSType.Wordpress, ActionCategory.Wordpress, ActionLanguage.Unknown, ActionPower.Follow, ActionPower.FollowNoindex, 7, 3 },
                    new object[] { saved.Properties.CMSType, saved.Properties.Category, saved.Properties.Language, saved.Properties.Follow, saved.Properties.Power, saved.Properties.Tyc, saved.Properties.PR });
            }
        }

        [Fact]
        public void CategoryPageMovesPagesSavesRefreshesAndImports()
        {
            // Four unions named 1 to 4, each holding the one category "c" plus its name.
            string[] names = { "1", "2", "3", "4" };
            foreach (string name in names)
            {
                CategoryUnion union = new CategoryUnion { Name = name, Path = Path.Combine(Registration.ActivatorRegistry.DataFolder("Categories").FullName, name + ".xml") };
                union.Categories.Add("c" + name);
                union.Save();
            }
            ActionActivator activator = new ActionActivator { CategoryActivator = new CategoryActivator() };
            // Names are lowercased, duplicates collapse, and "C1" is left out because union 1
            // already holds "c1"; sorted, these four give "news", "web".
            foreach (string native in new[] { "Web", "C1", "News", "web" })
            {
                activator.CategoryActivator.NativeCategories.Add(new NameValue { Name = native });
            }
            // The panel is never handed this activator; the native list is filled only from what
            // is saved here.
            activator.Path = Path.Combine(Registration.ActivatorRegistry.F().FullName, "site" + Strings.Text110());
            activator.Save();

            ActivatorEditorPanel panel = new ActivatorEditorPanel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            form.Show();
            CategoryEditor editor = Field<CategoryEditor>(panel, "categoryEditor");
            F.CategoryListBox natives = Field<F.CategoryListBox>(editor, "m_ListBoxUnion2");
            F.CategoryListBox first = Field<F.CategoryListBox>(editor, "m_ListBoxUnion3");
            Func<string[]> labels = () => new[] { "m_LabelExtern", "m_LabelAdditional", "m_LabelMain" }.Select(l => Field<ToolStripLabel>(editor, l).Text).ToArray();
            // The natives fill only once the category page is shown, and they finish filling
            // later, hence the pump.
            Assert.Empty(natives.Items);

            Field<TabControl>(panel, "pages").SelectedIndex = 1;
            PumpUntil(() => natives.Items.Count > 0);
            Assert.Equal(new[] { "news", "web" }, natives.A().Cast<string>());
            // The page shows a window of three unions over the four.
            Assert.Equal(new[] { "1", "2", "3" }, labels());
            Assert.Equal(new[] { "c1" }, first.A().Cast<string>());

            // A category is dragged from the native list onto the first union's list.
            Action<string> drag = category =>
            {
                natives.SelectedItem = category;
                // OnDragDrop is protected, so it is invoked through reflection; the data object
                // carries the source list, not the item.
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(first,
                    new object[] { new DragEventArgs(new DataObject(natives), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
            };
            drag("web");
            // A move: the category leaves the native list.
            Assert.Equal(new[] { "news" }, natives.A().Cast<string>());
            Assert.Equal(new[] { "c1", "web" }, first.A().Cast<string>());

            Field<ToolStripButton>(editor, "m_ButtonNext").PerformClick();
            // Next shifts the window by one; at the last union it does nothing.
            Assert.Equal(new[] { "2", "3", "4" }, labels());
            Field<ToolStripButton>(editor, "m_ButtonNext").PerformClick();
            Assert.Equal(new[] { "2", "3", "4" }, labels());
            Field<ToolStripButton>(editor, "m_ButtonPrev").PerformClick();
            Assert.Equal(new[] { "1", "2", "3" }, labels());
            // Edits survive paging away and back.
            Assert.Equal(new[] { "c1", "web" }, first.A().Cast<string>());

            Field<ToolStripButton>(editor, "m_ButtonSave").PerformClick();
            // D()[0] is union "1"; Save has written its file.
            CategoryUnion stored = ActivatorFile.Read<CategoryUnion>(new FileInfo(Registration.ActivatorRegistry.A().D()[0].Path));
            Assert.Equal(new[] { "c1", "web" }, stored.Categories.Cast<string>());

            // Revert drops the edits made since the save, on this page and on pages left since.
            drag("news");
            Field<ToolStripButton>(editor, "m_ButtonNext").PerformClick();
            Field<ToolStripButton>(editor, "m_ButtonRevert").PerformClick();
            Field<ToolStripButton>(editor, "m_ButtonPrev").PerformClick();
            Assert.Equal(new[] { "c1", "web" }, first.A().Cast<string>());
            // The natives are refilled after the revert, again later.
            PumpUntil(() => natives.Items.Count > 0);
            Assert.Equal(new[] { "news" }, natives.A().Cast<string>());

            // The import asks for its text in an input dialog; the timer answers it.
            WhenShown<F.InputDialog>(dialog =>
            {
                // The answer makes a fifth union named "5", so two steps right end the window on
                // 3, 4, 5.
                dialog.Controls.Find("valueTextBox", true)[0].Text = "5";
                dialog.DialogResult = DialogResult.OK;
            });
            Field<ToolStripButton>(editor, "m_ButtonActions").PerformClick();
            Field<ToolStripButton>(editor, "m_ButtonNext").PerformClick();
            Field<ToolStripButton>(editor, "m_ButtonNext").PerformClick();
            Assert.Equal(new[] { "3", "4", "5" }, labels());
        }
    }
}
