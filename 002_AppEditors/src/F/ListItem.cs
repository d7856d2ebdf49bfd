namespace F
{
    /// <summary>One entry of an ActivatorTreeView: the object it stands for, shown by its text and image.</summary>
    public class ListItem
    {
        private readonly object value;

        public ListItem(object value)
        {
            this.value = value;
        }

        public object GetValue()
        {
            return value;
        }

        public object b()
        {
            return GetValue();
        }

        /// <summary>Index into the provider's ImageList; -1 shows no image.</summary>
        public virtual int ImageIndex
        {
            get { return -1; }
        }

        public override string ToString()
        {
            return value == null ? string.Empty : value.ToString();
        }
    }
}
