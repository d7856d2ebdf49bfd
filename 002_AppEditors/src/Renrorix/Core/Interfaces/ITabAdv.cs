using System.Windows.Forms;

namespace Renrorix.Core.Interfaces
{
    /// <summary>A tab of the host window; TabControl is the page that holds the plug-in's control</summary>
    public interface ITabAdv
    {
        Control TabControl { get; }
    }

    /// <summary>Puts a control into a new tab of the host window and returns that tab</summary>
    public delegate ITabAdv AddTab(Control control);
}
