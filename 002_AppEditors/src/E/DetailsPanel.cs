using System;
using System.Windows.Forms;

namespace E
{
    /// <summary>Shows the run model of a step waiting for input, with Run and Close buttons.</summary>
    public class DetailsPanel : Panel
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
        private readonly ToolStrip buttons = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStripButton runButton = new ToolStripButton(App.Text.Strings.Text89());
        private readonly ToolStripButton closeButton = new ToolStripButton(App.Text.Strings.Text93());

        public DetailsPanel()
        {
            buttons.Items.AddRange(new ToolStripItem[] { runButton, closeButton });
            Controls.Add(grid);
            Controls.Add(buttons);
        }

        public void AddRunRequested(EventHandler handler)
        {
            runButton.Click += handler;
        }

        public void AddCloseRequested(EventHandler handler)
        {
            closeButton.Click += handler;
        }

        public void ShowStep(object sender, B.StepEventArgs e)
        {
            grid.SelectedObject = sender;
        }

        public void Clear()
        {
            grid.SelectedObject = null;
        }
    }
}
