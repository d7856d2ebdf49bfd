using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorix.Core.Interfaces
{
    /// <summary>
    /// A plug-in of the host window: the host gives it Owner, Tabs and AddTab, shows its
    /// NavigateControl beside its TabControls, and lists its Tools.
    /// </summary>
    public interface IPlugin
    {
        event EventHandler OnHelpMessage;
        event global::B.OpenOptionsHandler OnOpenOptions;
        event global::a.WindowStateHandler OnWindowStateChanged;
        string Caption { get; }
        string Description { get; }
        Image Image { get; }
        IWin32Window Owner { get; set; }
        /// <summary>The host's tabs; each element is an ITabAdv</summary>
        IList Tabs { get; set; }
        AddTab AddTab { get; set; }
        Control NavigateControl { get; }
        List<Control> TabControls { get; }
        List<Control> OptionsControls { get; }
        DelegaterList Tools { get; }
        void Activate();
        void Select();
        /// <summary>False keeps the plug-in selected</summary>
        bool Deselect();
        void UpdateOptions();
    }
}
