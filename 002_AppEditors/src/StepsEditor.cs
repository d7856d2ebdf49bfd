#region Using Directives
using System;
using System.Windows.Forms;
using App.Text;
using Renrorix.Bookmark;
using Renrorix.Bookmark.Actions.Steps;
using C = Renrorix.Core.Actions;

using J = Renrorix.Core.Actions.Steps;
using Renrorix.Core.Options;
using Renrorix.Core.Wrappers;


#endregion

namespace App.Editors
{
    /// <summary>Bookmark Steps editor</summary>
    public class StepsEditor : UserControl
    {
        /// <summary>
        /// Created in the constructor after InitializeComponent, because it takes this control and
        /// the tree needs it as its provider.
        /// </summary>
        private readonly StepController controller;
        private EventHandler changed;
        private EventHandler completed;
        private a.DocumentModel wrapper;

        /// <summary>Adds a handler for the steps changed event</summary>
        /// <param name="handler">Handler to add</param>
        public void AddChanged(EventHandler handler)
        {
            changed += handler;
        }

        /// <summary>Removes a handler of the steps changed event</summary>
        /// <param name="handler">Handler to remove</param>
        public void RemoveChanged(EventHandler handler)
        {
            changed -= handler;
        }

        /// <summary>Adds a handler for the completed event</summary>
        /// <param name="handler">Handler to add</param>
        public void AddCompleted(EventHandler handler)
        {
            completed += handler;
        }

        /// <summary>Removes a handler of the completed event</summary>
        /// <param name="handler">Handler to remove</param>
        public void RemoveCompleted(EventHandler handler)
        {
            completed -= handler;
        }

        /// <summary>Ctor</summary>
        public StepsEditor()
        {
            InitializeComponent();
            // The controls must exist before the controller and the tree events are wired up.
            controller = new StepController(this);
            activatorTree.SetProvider(controller);
            activatorTree.AddChanged(OnStepListChanged);
            activatorTree.AddEditRequested(OnEditClick);
            activatorTree.AddDeleteRequested(OnDeleteClick);
            activatorTree.AddRemoveRequested(OnRemoveClick);
            activatorTree.AddCopyRequested(delegate { controller.CopyItems(activatorTree.GetSelectedItems()); UpdateButtons(); });
            activatorTree.AddMouseClick(OnTreeMouseClick);
            controller.ResultReceived += new B.StepActionHandler(OnStepAction);
            controller.RunningChanged += OnControllerChanged;
            detailsPanel.AddCloseRequested(OnDetailsClose);
            detailsPanel.AddRunRequested(OnRunClick);
        }

        /// <summary>Raises the completed event</summary>
        private void RaiseCompleted()
        {
            if (completed != null) completed(this, EventArgs.Empty);
        }

        /// <summary>Details panel close request</summary>
        /// <param name="sender">Sender control</param>
        /// <param name="e">Event arguments</param>
        private void OnDetailsClose(object sender, EventArgs e)
        {
            detailsPanel.Visible = false;
        }

        /// <summary>Current step selected in HotWords bookmark</summary>
        public object SelectedStep
        {
            get
            {
                // Only the first selected item counts, even when several are selected.
                return activatorTree.GetSelectedItems().Count > 0 ? activatorTree.GetSelectedItems()[0].GetValue() : null;
            }
        }

        /// <summary>Assign bookmark data</summary>
        /// <param name="bookmark">New data</param>
        public void SetWrapper(a.DocumentModel bookmark)
        {
            // The model set before is let go, and the new one gets OnRunClick subscribed once, so
            // a run request from the model starts the controller.
            if (wrapper != null)
            {
                wrapper.RemoveRunRequested(OnRunClick);
            }
            wrapper = bookmark;
            if (wrapper != null)
            {
                wrapper.AddRunRequested(OnRunClick);
            }
        }

        /// <summary>Set script</summary>
        /// <param name="activator">Script object</param>
        public void SetActivator(C.BaseActivator activator)
        {
            controller.CurrentActivator = activator;
        }

        /// <summary>Set the step list</summary>
        /// <param name="steps">Steps to edit</param>
        public void SetStepList(J.StepList steps)
        {
            controller.Steps = steps;
            UpdateButtons();
        }

        private void OnTreeMouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens at the click point, relative to the control that raised the click.
            contextMenu.Show((Control)sender, e.Location);
        }


        /// <summary>Script changed event bridge</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        public void OnStepListChanged(object sender, EventArgs e)
        {
            UpdateButtons();
            // Buttons are updated before subscribers are told, so handlers see the new enabled
            // state.
            if (changed != null) changed(this, EventArgs.Empty);
        }

        /// <summary>Load event</summary>
        /// <param name="sender">Sender control</param>
        /// <param name="e">Event arguments</param>
        private void OnLoad(object sender, EventArgs e)
        {

        }

        /// <summary>Delete click</summary>
        /// <param name="sender">Sender control</param>
        /// <param name="e">Event arguments</param>
        private void OnDeleteClick(object sender, EventArgs e)
        {
            // Delete requests from the tree also go through this check. They are ignored when
            // nothing is selected or a run is in progress.
            if (!deleteButton.Enabled) return;

            if (MessageBox.Show(this, UiResources.StringResource12(), global::B.AppInfo.GetInstance().GetTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                controller.RemoveItems(activatorTree.GetSelectedItems());
            }
        }

        /// <summary>Step selection changed event</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event arguments</param>
        private void ShowStep(object sender, B.StepEventArgs e)
        {
            if (!detailsPanel.Visible) detailsPanel.Visible = true;
            detailsPanel.ShowStep(sender, e);
        }

        /// <summary>
        /// The menu is rebuilt each time it opens. Template steps go into one submenu and core
        /// steps are listed at the top level. Each item's Tag holds the step type to insert.
        /// </summary>
        private void OnInsertOpening(object sender, EventArgs e)
        {
            insertButton.DropDownItems.Clear();
            ToolStripMenuItem specialItem = new ToolStripMenuItem(UiResources.StringResource24());
            insertButton.DropDownItems.Add(specialItem);
            foreach (Type t in BookmarkTemplateStep.AvailableSteps)
            {
                string name = t.Name;
                // A resourced attribute with a non-empty Name replaces the type name. If there are
                // several such attributes, the last one wins.
                foreach(Attribute attr in t.GetCustomAttributes(typeof(ResourcedAttribute), false))
                {
                    var value = attr as ResourcedAttribute;
                    if (value != null)
                    {
                        if (!string.IsNullOrEmpty(value.Name))
                            name = BookmarkTemplateStep.GetDefaultResource(value.Name);
                    }              
                }
                ToolStripMenuItem item = new ToolStripMenuItem(name);
                item.Click += OnInsertItemClick;
                item.Tag = t;
                specialItem.DropDownItems.Add(item);
            }

            foreach (Type t in J.Step.AvailableSteps)
            {
                string name = t.Name;
                foreach (Attribute attr in t.GetCustomAttributes(typeof(ResourcedAttribute), false))
                {
                    var value = attr as ResourcedAttribute;
                    if (value != null)
                    {
                        if (!string.IsNullOrEmpty(value.Name))
                            name = value.Get(value.Name);
                    }
                }
                ToolStripMenuItem item = new ToolStripMenuItem(name);
                item.Click += OnInsertItemClick;
                item.Tag = t;
                insertButton.DropDownItems.Add(item);
            }
        }

        private void OnInsertItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem it = (ToolStripMenuItem)sender;
            Type tItem = it.Tag as Type;
            // Items without a Type tag, such as the template submenu header, insert nothing.
            if (tItem != null)
            {
                controller.AddStep(tItem);
                activatorTree.RefreshTree();
            }
        }

        /// <summary>Add step</summary>
        /// <param name="step">Step to insert</param>
        public void AddStep(J.Step step)
        {
            controller.AddStep(step);
        }


        /// <summary>Clone step</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnCloneClick(object sender, EventArgs e)
        {
            if (controller.CloneSteps(activatorTree.GetSelectedItems()))
            {
                activatorTree.SelectCloned();
            }
        }

        /// <summary>Move up click</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnMoveUpClick(object sender, EventArgs e)
        {
            if (controller.MoveUp(activatorTree.GetSelectedItems()))
            {
                activatorTree.SelectMovedUp();
            }
        }

        private void UpdateButtons()
        {
            // Editing actions need a selection and no run in progress. Remove needs only a
            // selection. Copy also needs the registry to report stored steps.
            deleteButton.Enabled = cloneButton.Enabled = moveUpButton.Enabled = editButton.Enabled = (activatorTree.GetSelectedItems().Count > 0) && !controller.Running;
            runButton.Enabled = !controller.Running;
            stopButton.Enabled = controller.Running;
            removeButton.Enabled = activatorTree.GetSelectedItems().Count > 0;
            copyButton.Enabled = !controller.Running && ActivatorRegistry.GetInstance().HasSteps();
        }

        /// <summary>ToolStripButton Run Click</summary>
        /// <param name="sender">Sender Control</param>
        /// <param name="e">Event arguments</param>
        private void OnRunClick(object sender, EventArgs e)
        {
            // Synchornize from main thread to avoid conflict
            if (InvokeRequired)
            {
                // Invoke marshals the call to the UI thread and waits for it. RunWrapper does the
                // same thing as the direct call below.
                Invoke(new MethodInvoker(RunWrapper));
                return;
            }

            controller.Run(wrapper);
        }

        /// <summary>Controller changed</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnControllerChanged(object sender, EventArgs e)
        {
            UpdateButtons();
            // Every controller change updates the buttons and then raises completed.
            RaiseCompleted();
        }

        private void OnStepAction(object sender, B.StepEventArgs e)
        {
            // The model, not the controller, is passed as the sender to the details panel.
            ShowStep(wrapper, e);
        }


        /// <summary>Edit click</summary>
        /// <param name="sender">Sender control</param>
        /// <param name="e">Event arguments</param>
        private void OnEditClick(object sender, EventArgs e)
        {
            if (!editButton.Enabled) return;
            // The enabled check guarantees that at least one item is selected, so index 0 exists.
            controller.SetActiveStep(activatorTree.GetSelectedItems()[0].GetValue() as J.Step);
        }

        /// <summary>ToolStripButton Stop Click</summary>
        /// <param name="sender">Sender Control</param>
        /// <param name="e">Event arguments</param>
        private void OnStopClick(object sender, EventArgs e)
        {
            // Stop acts only during a run. The details panel is then cleared and hidden.
            if (controller.Running)
            {
                controller.Stop();
                if (detailsPanel.Visible)
                {
                    detailsPanel.Clear();
                    detailsPanel.Visible = false;
                }
            }
        }

        /// <summary>ToolBarButton Close click</summary>
        /// <param name="sender">Sender control</param>
        /// <param name="e">Event arguments</param>
        private void OnCloseClick(object sender, EventArgs e)
        {
            if (wrapper != null)
            {
                // The model's own editor is closed before the shell closes its editor.
                a.DocumentModel bm = wrapper;
                bm.GetEditor().Close();
            }
            global::f.AppShell.GetInstance().CloseEditor();
        }


        /// <summary>Script remove item click</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnRemoveClick(object sender, EventArgs e)
        {
            // Unlike delete, remove asks for no confirmation and is allowed while a run is in
            // progress. The buttons are refreshed because the selection may now be empty.
            if (!removeButton.Enabled) return;

            controller.RemoveItems(activatorTree.GetSelectedItems());
            UpdateButtons();
        }

        /// <summary>Copy script item</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnCopyClick(object sender, EventArgs e)
        {
            // The copy button pastes the steps the tree's copy request stored; it is ignored while
            // running or when the registry has no steps.
            if (!copyButton.Enabled) return;
            controller.Paste();
        }

        private void OnSpareClick(object sender, EventArgs e)
        {

        }

        #region Designer Controls
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        private E.ContextMenuController contextMenu;
        private F.ActivatorTreeView activatorTree;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolStripDropDownButton insertButton;
        private E.ToolStripAction cloneButton;
        private E.ToolStripAction moveUpButton;
        private E.ToolStripAction deleteButton;
        private System.Windows.Forms.ToolStripButton runButton;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private E.DetailsPanel detailsPanel;
        private E.ToolStripAction editButton;
        private System.Windows.Forms.ToolStripButton stopButton;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripButton closeButton;
        private E.ToolStripAction removeButton;
        private E.ToolStripAction copyButton;
        private System.Windows.Forms.ToolStripButton spareButton;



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
            if (disposing)
            {
                SetWrapper(null);
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepsEditor));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.insertButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.cloneButton = new E.ToolStripAction(this.components);
            this.moveUpButton = new E.ToolStripAction(this.components);
            this.deleteButton = new E.ToolStripAction(this.components);
            this.removeButton = new E.ToolStripAction(this.components);
            this.copyButton = new E.ToolStripAction(this.components);
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.runButton = new System.Windows.Forms.ToolStripButton();
            this.stopButton = new System.Windows.Forms.ToolStripButton();
            this.editButton = new E.ToolStripAction(this.components);
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.spareButton = new System.Windows.Forms.ToolStripButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.activatorTree = new F.ActivatorTreeView();
            this.contextMenu = new E.ContextMenuController(this.components);
            this.detailsPanel = new E.DetailsPanel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertButton,
            this.cloneButton,
            this.moveUpButton,
            this.deleteButton,
            this.removeButton,
            this.copyButton,
            this.separator1,
            this.runButton,
            this.stopButton,
            this.editButton,
            this.separator2,
            this.closeButton,
            this.spareButton});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStrip, Strings.Text7());
            this.toolStrip.Name = Strings.Text7();
            // 
            // insertButton
            // 
            this.insertButton.Image = UiResources.BitmapResource19();
            resources.ApplyResources(this.insertButton, Strings.Text85());
            this.insertButton.Name = Strings.Text85();
            this.insertButton.DropDownOpening += new System.EventHandler(this.OnInsertOpening);
            // 
            // cloneButton
            // 
            this.cloneButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cloneButton.Image = UiResources.BitmapResource1();
            resources.ApplyResources(this.cloneButton, Strings.Text56());
            this.cloneButton.Name = Strings.Text56();
            this.cloneButton.Click += new System.EventHandler(this.OnCloneClick);
            // 
            // moveUpButton
            // 
            this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveUpButton.Image = UiResources.BitmapResource2();
            resources.ApplyResources(this.moveUpButton, Strings.Text57());
            this.moveUpButton.Name = Strings.Text57();
            this.moveUpButton.Click += new System.EventHandler(this.OnMoveUpClick);
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteButton.Image = UiResources.BitmapResource11();
            resources.ApplyResources(this.deleteButton, Strings.Text21());
            this.deleteButton.Name = Strings.Text21();
            this.deleteButton.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // removeButton
            // 
            this.removeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeButton.Image = UiResources.BitmapResource14();
            resources.ApplyResources(this.removeButton, Strings.Text86());
            this.removeButton.Name = Strings.Text86();
            this.removeButton.Click += new System.EventHandler(this.OnRemoveClick);
            // 
            // copyButton
            // 
            this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyButton.Image = UiResources.BitmapResource8();
            resources.ApplyResources(this.copyButton, Strings.Text87());
            this.copyButton.Name = Strings.Text87();
            this.copyButton.Click += new System.EventHandler(this.OnCopyClick);
            // 
            // separator1
            // 
            this.separator1.Name = Strings.Text88();
            resources.ApplyResources(this.separator1, Strings.Text88());
            // 
            // runButton
            // 
            this.runButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.runButton.Image = UiResources.BitmapResource9();
            resources.ApplyResources(this.runButton, Strings.Text89());
            this.runButton.Name = Strings.Text89();
            this.runButton.Click += new System.EventHandler(this.OnRunClick);
            // 
            // stopButton
            // 
            this.stopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopButton.Image = UiResources.BitmapResource10();
            resources.ApplyResources(this.stopButton, Strings.Text90());
            this.stopButton.Name = Strings.Text90();
            this.stopButton.Click += new System.EventHandler(this.OnStopClick);
            // 
            // editButton
            // 
            this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editButton.Image = UiResources.BitmapResource17();
            resources.ApplyResources(this.editButton, Strings.Text91());
            this.editButton.Name = Strings.Text91();
            this.editButton.Click += new System.EventHandler(this.OnEditClick);
            // 
            // separator2
            // 
            this.separator2.Name = Strings.Text92();
            resources.ApplyResources(this.separator2, Strings.Text92());
            // 
            // closeButton
            // 
            this.closeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeButton.Image = UiResources.BitmapResource3();
            resources.ApplyResources(this.closeButton, Strings.Text93());
            this.closeButton.Name = Strings.Text93();
            this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // spareButton
            // 
            this.spareButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.spareButton.Image = UiResources.BitmapResource7();
            resources.ApplyResources(this.spareButton, Strings.Text94());
            this.spareButton.Name = Strings.Text94();
            this.spareButton.Click += new System.EventHandler(this.OnSpareClick);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // activatorTree
            // 
            resources.ApplyResources(this.activatorTree, Strings.Text31());
            this.activatorTree.Name = Strings.Text31();
            // 
            // contextMenu
            // 
            this.contextMenu.Name = Strings.Text32();
            resources.ApplyResources(this.contextMenu, Strings.Text32());
            this.contextMenu.AttachToolStrip(this.toolStrip);
            // 
            // detailsPanel
            // 
            resources.ApplyResources(this.detailsPanel, Strings.Text95());
            this.detailsPanel.Name = Strings.Text95();
            // 
            // StepsEditor
            // 
            resources.ApplyResources(this, Strings.Text15());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.activatorTree);
            this.Controls.Add(this.detailsPanel);
            this.Controls.Add(this.toolStrip);
            this.Name = Strings.Text96();
            this.Load += new System.EventHandler(this.OnLoad);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        /// <summary>
        /// Target of the marshalled call in OnRunClick. It runs the current model on the UI thread.
        /// </summary>
        private void RunWrapper()
        {
            controller.Run(wrapper);
        }
    }
}
