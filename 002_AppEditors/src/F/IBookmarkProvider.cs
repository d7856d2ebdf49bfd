using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace F
{
    /// <summary>Source of the items an ActivatorTreeView shows</summary>
    public abstract class IBookmarkProvider : Component
    {
        private ListItem[] items = new ListItem[0];

        /// <summary>Raised when the items are replaced</summary>
        internal event EventHandler ItemsChanged;

        /// <summary>Images the items name by key</summary>
        public virtual ImageList a()
        {
            return null;
        }

        /// <summary>Operator on the items, null when none</summary>
        public virtual ListOperator A()
        {
            return null;
        }

        /// <summary>Replaces the items, sorted by their text when asked</summary>
        public void A(bool sorted, ListItem[] value)
        {
            items = (ListItem[])value.Clone();
            if (sorted) Array.Sort(items, (x, y) => string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture));
            if (ItemsChanged != null) ItemsChanged(this, EventArgs.Empty);
        }

        /// <summary>Current items</summary>
        internal ListItem[] GetItems()
        {
            return items;
        }
    }
}
