using System.Collections.Generic;

namespace Renrorix.Bookmark.Actions
{
    /// <summary>The category unions</summary>
    public class CategoryUnionList : List<CategoryUnion>
    {
    }
}
