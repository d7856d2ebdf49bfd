using System.ComponentModel;
using System.Windows.Forms;

namespace E
{
    /// <summary>A context menu that offers the buttons of a toolbar, as they stand when it opens.</summary>
    public class ContextMenuController : ContextMenuStrip
    {
        private ToolStrip toolStrip;

        public ContextMenuController(IContainer container) : base(container)
        {
        }

        public void AttachToolStrip(ToolStrip toolStrip)
        {
            this.toolStrip = toolStrip;
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            Items.Clear();
            foreach (ToolStripItem source in toolStrip.Items)
            {
                if (source is ToolStripButton)
                {
                    ToolStripItem item = Items.Add(source.Text, source.Image, delegate { source.PerformClick(); });
                    item.Enabled = source.Enabled;
                }
            }
            // The menu was empty when asked to open, so the opening is allowed once it is filled.
            e.Cancel = Items.Count == 0;
            base.OnOpening(e);
        }
    }
}
