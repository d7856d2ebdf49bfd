using System.Collections.Specialized;
using System.Xml.Serialization;
using Renrorix.Core.Actions;

namespace Renrorix.Bookmark.Actions
{
    /// <summary>A named group of site categories that count as one; a file in the categories folder</summary>
    public class CategoryUnion
    {
        private StringCollection categories = new StringCollection();

        public string Name { get; set; }

        public StringCollection Categories
        {
            get { return categories; }
            set { categories = value; }
        }

        [XmlIgnore]
        public string Path { get; set; }

        public void Save()
        {
            ActivatorFile.Write(this, Path);
        }
    }
}
