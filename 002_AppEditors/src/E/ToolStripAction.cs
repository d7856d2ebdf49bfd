using System.ComponentModel;
using System.Windows.Forms;

namespace E
{
    /// <summary>A toolbar button owned by a designer container.</summary>
    public class ToolStripAction : ToolStripButton
    {
        public ToolStripAction(IContainer container)
        {
            container.Add(this);
        }
    }
}
