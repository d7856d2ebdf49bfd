using Renrorix.Core.Actions;

namespace Renrorix.Bookmark.Actions
{
    /// <summary>The categories a bookmark site offers</summary>
    public class CategoryActivator
    {
        /// <summary>
        /// Starts empty rather than null; the setter can still store null.
        /// </summary>
        private NameValueList nativeCategories = new NameValueList();

        public NameValueList NativeCategories
        {
            get { return nativeCategories; }
            set { nativeCategories = value; }
        }
    }
}
