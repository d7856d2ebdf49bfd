using System.Collections.Generic;

namespace Renrorix.Core.Interfaces
{
    /// <summary>A tool's work; sender is the window it is started from</summary>
    public delegate bool DoDelegater(object sender, object dataObject);

    /// <summary>A tool the host lists as a menu item under Caption</summary>
    public class Delegater
    {
        public Delegater(string caption, DoDelegater handler)
        {
            this.Caption = caption;
            this.Handler = handler;
        }

        public string Caption { get; private set; }

        public DoDelegater Handler { get; private set; }
    }

    public class DelegaterList : List<Delegater>
    {
    }
}
