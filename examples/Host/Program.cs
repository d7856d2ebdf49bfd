using System;
using System.Windows.Forms;
using App.Editors;
using Renrorix.Core.Interfaces;

namespace Host
{
    /// <summary>
    /// Example host window: it shows BookmarkPlugin's navigator beside its tabs, lists its tools
    /// as menu items and asks it before closing.
    /// </summary>
    public class HostForm : Form
    {
        private readonly TabControl tabs = new TabControl();
        private readonly ToolStripStatusLabel helpLabel = new ToolStripStatusLabel();

        public HostForm(BookmarkPlugin plugin)
        {
            Text = plugin.Caption;
            Width = 1000;
            Height = 700;
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            MenuStrip menu = new MenuStrip();
            StatusStrip status = new StatusStrip();
            ToolStripMenuItem toolsMenu = new ToolStripMenuItem("Tools");
            foreach (Delegater tool in plugin.Tools)
            {
                DoDelegater handler = tool.Handler;
                toolsMenu.DropDownItems.Add(tool.Caption, null, delegate { handler(this, null); });
            }
            menu.Items.Add(toolsMenu);
            menu.Items.Add("Exit", null, delegate { Close(); });
            status.Items.Add(helpLabel);
            tabs.Dock = DockStyle.Fill;
            plugin.NavigateControl.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(plugin.NavigateControl);
            split.Panel2.Controls.Add(tabs);
            Controls.Add(split);
            Controls.Add(menu);
            Controls.Add(status);
            MainMenuStrip = menu;

            plugin.Owner = this;
            plugin.Tabs = tabs.TabPages;
            plugin.AddTab = AddTab;
            plugin.OnHelpMessage += delegate(object message, EventArgs e) { helpLabel.Text = (string)message; };
            foreach (Control control in plugin.TabControls)
            {
                AddTab(control);
            }
            Load += delegate { plugin.Activate(); plugin.Select(); };
            FormClosing += delegate(object sender, FormClosingEventArgs e) { e.Cancel = !plugin.Deselect(); };
        }

        /// <summary>Puts the control into a new tab page and returns it</summary>
        public ITabAdv AddTab(Control control)
        {
            HostTab tab = new HostTab(control);
            tabs.TabPages.Add(tab);
            return tab;
        }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm(new BookmarkPlugin()));
        }
    }

    /// <summary>A tab page of the host holding one control of the plug-in</summary>
    public class HostTab : TabPage, ITabAdv
    {
        public HostTab(Control control) : base(control.Text)
        {
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
        }

        public Control TabControl { get { return this; } }
    }
}
