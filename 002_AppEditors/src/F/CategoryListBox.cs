using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace F
{
    /// <summary>
    /// A list of category names. An item dragged from one such list and dropped on another moves
    /// there; A(list) fills the list and A() gives its items back.
    /// </summary>
    public class CategoryListBox : ListBox
    {
        public CategoryListBox(IContainer container)
        {
            container.Add(this);
        }

        public void A(StringCollection categories)
        {
            Items.Clear();
            foreach (string category in categories)
            {
                Items.Add(category);
            }
        }

        public StringCollection A()
        {
            StringCollection categories = new StringCollection();
            foreach (object item in Items)
            {
                categories.Add((string)item);
            }
            return categories;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (IndexFromPoint(e.Location) != NoMatches)
            {
                DoDragDrop(this, DragDropEffects.Move);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = e.Data.GetData(typeof(CategoryListBox)) is CategoryListBox source && source != this ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            CategoryListBox source = e.Data.GetData(typeof(CategoryListBox)) as CategoryListBox;
            if (source != null && source != this && source.SelectedItem != null)
            {
                object category = source.SelectedItem;
                source.Items.Remove(category);
                Items.Add(category);
            }
        }
    }
}
