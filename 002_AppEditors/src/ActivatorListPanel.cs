using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Renrorix.Core.Actions;

namespace App.Editors
{
    /// <summary>
    /// The plug-in's navigator: lists the registry's activators, hands the selected one to the
    /// plug-in, and holds the registry's create, copy, remove and save commands.
    /// </summary>
    public class ActivatorListPanel : UserControl
    {
        private readonly ListBox activatorListBox = new ListBox();
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly BackgroundWorker loader = new BackgroundWorker();
        private BookmarkPlugin plugin;

        public ActivatorListPanel()
        {
            activatorListBox.Dock = DockStyle.Fill;
            activatorListBox.DisplayMember = "Key";
            activatorListBox.SelectedIndexChanged += OnSelectedIndexChanged;
            toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            toolStrip.Items.Add(UiResources.StringResource1(), UiResources.BitmapResource4(), OnCreateBookmarkClick);
            toolStrip.Items.Add(UiResources.StringResource2(), UiResources.BitmapResource5(), OnCreateEmailClick);
            toolStrip.Items.Add(UiResources.StringResource3(), UiResources.BitmapResource6(), OnCreateSiteActionClick);
            toolStrip.Items.Add(UiResources.StringResource4(), UiResources.BitmapResource13(), OnCopyClick);
            toolStrip.Items.Add(UiResources.StringResource5(), UiResources.BitmapResource15(), OnRemoveClick);
            toolStrip.Items.Add(UiResources.StringResource6(), UiResources.BitmapResource16(), OnSaveClick);
            toolStrip.Items.Add(UiResources.StringResource7(), UiResources.BitmapResource20(), OnReloadClick);
            loader.DoWork += delegate(object sender, DoWorkEventArgs e) { ActivatorRegistry.GetInstance().GetActivators(); };
            loader.RunWorkerCompleted += delegate { FillList(); };
            Controls.Add(activatorListBox);
            Controls.Add(toolStrip);
        }

        public void BindSource(BookmarkPlugin source)
        {
            this.plugin = source;
        }

        public BaseActivator GetSelectedActivator()
        {
            return activatorListBox.SelectedItem as BaseActivator;
        }

        /// <summary>True while the activators load</summary>
        public bool IsBusy()
        {
            return loader.IsBusy;
        }

        /// <summary>Loads the activators in the background, then lists them</summary>
        public new void Refresh()
        {
            if (!loader.IsBusy)
            {
                loader.RunWorkerAsync();
            }
        }

        /// <summary>Lists what the registry holds, keeping the selection by key</summary>
        public void FillList()
        {
            BaseActivator selected = GetSelectedActivator();
            activatorListBox.BeginUpdate();
            activatorListBox.Items.Clear();
            foreach (BaseActivator k in ActivatorRegistry.GetInstance().GetActivators().Values)
            {
                activatorListBox.Items.Add(k);
                if (selected != null && k.Key == selected.Key)
                {
                    activatorListBox.SelectedItem = k;
                }
            }
            activatorListBox.EndUpdate();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // A tool's dialog may add activators; when it closes, the window is activated again
            // (Mono without a window manager only enables it again).
            Form form = FindForm();
            if (form != null)
            {
                form.Activated += OnFormActivated;
                form.EnabledChanged += OnFormActivated;
            }
        }

        private void OnFormActivated(object sender, EventArgs e)
        {
            if (ActivatorRegistry.GetInstance().HasActivators() && !IsBusy())
            {
                FillList();
            }
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (plugin != null)
            {
                plugin.ApplyActivator(GetSelectedActivator());
            }
        }

        /// <summary>Asks for a home page; null when the user cancels</summary>
        private string AskHomePage()
        {
            using (global::F.InputDialog dialog = new global::F.InputDialog())
            {
                dialog.SetPrompt(UiResources.StringResource8());
                return dialog.ShowDialog(this) == DialogResult.OK && dialog.GetValue().Trim().Length > 0 ? dialog.GetValue().Trim() : null;
            }
        }

        private void OnCreateBookmarkClick(object sender, EventArgs e)
        {
            string homePage = AskHomePage();
            if (homePage != null)
            {
                ActivatorRegistry.GetInstance().CreateBookmark(homePage);
                FillList();
            }
        }

        private void OnCreateEmailClick(object sender, EventArgs e)
        {
            string homePage = AskHomePage();
            if (homePage != null)
            {
                ActivatorRegistry.GetInstance().CreateEmail(homePage);
                FillList();
            }
        }

        private void OnCreateSiteActionClick(object sender, EventArgs e)
        {
            using (ActionCreatorForm form = new ActionCreatorForm())
            {
                form.SetPath(global::Registration.ActivatorRegistry.F().FullName);
                form.ShowDialog(this);
            }
            OnReloadClick(sender, e);
        }

        private void OnCopyClick(object sender, EventArgs e)
        {
            BaseActivator k = GetSelectedActivator();
            string homePage = k == null ? null : AskHomePage();
            if (homePage != null)
            {
                ActivatorRegistry.GetInstance().AddBookmark(k, homePage);
                FillList();
            }
        }

        private void OnRemoveClick(object sender, EventArgs e)
        {
            BaseActivator k = GetSelectedActivator();
            if (k != null)
            {
                ActivatorRegistry.GetInstance().RemoveActivator(k);
                FillList();
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            ActivatorRegistry.GetInstance().SaveAll();
        }

        private void OnReloadClick(object sender, EventArgs e)
        {
            if (!IsBusy())
            {
                ActivatorRegistry.GetInstance().ClearActivators();
                Refresh();
            }
        }
    }
}
