using System;

namespace a
{
    /// <summary>Tells the host that the plug-in's window state changed</summary>
    public delegate void WindowStateHandler(object sender, EventArgs e);
}
