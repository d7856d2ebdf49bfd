using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace F
{
    /// <summary>
    /// Tree over the items of an IBookmarkProvider. Ctrl+click adds nodes to the selection;
    /// Enter or a double click asks for an edit, Delete for a delete, Shift+Delete for a remove,
    /// Ctrl+C for a copy.
    /// </summary>
    public class ActivatorTreeView : TreeView
    {
        private IBookmarkProvider provider;
        private readonly List<TreeNode> selected = new List<TreeNode>();
        private readonly List<TreeNode> added = new List<TreeNode>();
        private List<TreeNode> movedUp = new List<TreeNode>();
        private EventHandler changed;
        private EventHandler editRequested;
        private EventHandler deleteRequested;
        private EventHandler removeRequested;
        private EventHandler copyRequested;
        private MouseEventHandler mouseClick;

        public void A(IBookmarkProvider value) { SetProvider(value); }
        public void A(EventHandler handler) { AddChanged(handler); }
        public void A(bool hideSelection) { HideSelection = hideSelection; }
        public List<ListItem> B() { return GetSelectedItems(); }

        public void AddChanged(EventHandler handler) { changed += handler; }
        public void AddEditRequested(EventHandler handler) { editRequested += handler; }
        public void AddDeleteRequested(EventHandler handler) { deleteRequested += handler; }
        public void AddRemoveRequested(EventHandler handler) { removeRequested += handler; }
        public void AddCopyRequested(EventHandler handler) { copyRequested += handler; }
        public void AddMouseClick(MouseEventHandler handler) { mouseClick += handler; }

        /// <summary>Shows the items of the provider, and follows its changes</summary>
        public void SetProvider(IBookmarkProvider value)
        {
            if (provider != null) provider.ItemsChanged -= OnItemsChanged;
            provider = value;
            ImageList = provider.a();
            provider.ItemsChanged += OnItemsChanged;
            RefreshTree();
        }

        private void OnItemsChanged(object sender, EventArgs e)
        {
            RefreshTree();
        }

        /// <summary>Rebuilds the nodes; items whose value was selected stay selected</summary>
        public void RefreshTree()
        {
            List<object> before = new List<object>();
            foreach (TreeNode n in Nodes) before.Add(((ListItem)n.Tag).b());
            List<object> keep = new List<object>();
            List<int> keepIndex = new List<int>();
            foreach (TreeNode n in selected) { keep.Add(((ListItem)n.Tag).b()); keepIndex.Add(n.Index); }
            selected.Clear();
            added.Clear();
            movedUp.Clear();
            BeginUpdate();
            Nodes.Clear();
            foreach (ListItem item in provider.GetItems())
            {
                TreeNode node = new TreeNode(item.ToString());
                node.Tag = item;
                node.ImageIndex = node.SelectedImageIndex = item.ImageIndex;
                Nodes.Add(node);
                int k = keep.IndexOf(item.b());
                if (k >= 0) { Mark(node, true); if (node.Index < keepIndex[k]) movedUp.Add(node); }
                if (!before.Contains(item.b())) added.Add(node);
            }
            EndUpdate();
            if (changed != null) changed(this, EventArgs.Empty);
        }

        /// <summary>Selected items, top to bottom</summary>
        public List<ListItem> GetSelectedItems()
        {
            List<TreeNode> nodes = new List<TreeNode>(selected);
            nodes.Sort((x, y) => x.Index.CompareTo(y.Index));
            return nodes.ConvertAll(n => (ListItem)n.Tag);
        }

        /// <summary>Selects the nodes the last change added</summary>
        public void SelectCloned()
        {
            SelectOnly(added);
        }

        /// <summary>Selects the nodes the last change moved up</summary>
        public void SelectMovedUp()
        {
            SelectOnly(movedUp);
        }

        private void SelectOnly(List<TreeNode> nodes)
        {
            nodes = new List<TreeNode>(nodes);
            foreach (TreeNode n in selected.ToArray()) Mark(n, false);
            foreach (TreeNode n in nodes) { Mark(n, true); n.EnsureVisible(); }
            if (changed != null) changed(this, EventArgs.Empty);
        }

        private void Mark(TreeNode node, bool on)
        {
            if (on) selected.Add(node); else selected.Remove(node);
            node.BackColor = on ? SystemColors.Highlight : Color.Empty;
            node.ForeColor = on ? SystemColors.HighlightText : Color.Empty;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if ((ModifierKeys & Keys.Control) == 0)
            {
                foreach (TreeNode n in selected.ToArray()) Mark(n, false);
            }
            Mark(e.Node, !selected.Contains(e.Node));
            if (changed != null) changed(this, EventArgs.Empty);
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            if (editRequested != null) editRequested(this, EventArgs.Empty);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Right && mouseClick != null) mouseClick(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            EventHandler handler = null;
            if (e.KeyCode == Keys.Enter) handler = editRequested;
            else if (e.KeyCode == Keys.Delete) handler = e.Shift ? removeRequested : deleteRequested;
            else if (e.KeyCode == Keys.C && e.Control) handler = copyRequested;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
