using System;

namespace B
{
    /// <summary>Asks the host to open the plug-in's options</summary>
    public delegate void OpenOptionsHandler(object sender, EventArgs e);
}
